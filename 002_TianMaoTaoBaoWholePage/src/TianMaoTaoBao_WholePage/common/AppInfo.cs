/*
 * Persists this object with BinaryFormatter to a hidden file, by default AppInfo_tbtm.ast in the
 * current directory. Save clears the file's attributes, overwrites it, then marks it hidden. Load
 * reads the file back through a binder that admits only AppInfo, string, arrays of those, and
 * System.Collections.Generic types built from them. Failures are written to the console and
 * swallowed, and Load then returns a fresh, empty AppInfo.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace TianMaoTaoBao_WholePage.common
{
    /// <summary>
    /// BinaryFormatter needs this attribute. Every field below is written and restored, so any new
    /// field must be serializable and of a type that AppInfoBinder admits.
    /// </summary>
    [Serializable]
    public class AppInfo
    {
        public string BindLoginName = "";
        public string BindLonginPwd = "";

        public string last_username = "";

        public Dictionary<string, string> dic1 = new Dictionary<string, string>();
        public SortedDictionary<string, string> dic_login = new SortedDictionary<string, string>();


        public void Save()
        {
            FileStream fileStream = null;
            try
            {
                string path = Directory.GetCurrentDirectory() + "\\AppInfo_tbtm.ast";
                // A previous Save left the file hidden, and on Windows FileMode.Create cannot
                // overwrite a hidden file. Resetting the attributes to Normal first lets the
                // overwrite succeed.
                if (File.Exists(path))
                {
                    File.SetAttributes(path, FileAttributes.Normal);//设为非只读
                }
                fileStream = new FileStream(path, FileMode.Create);
                BinaryFormatter binaryFormatter = new BinaryFormatter();
                binaryFormatter.Serialize(fileStream, this);
                fileStream.Close();

                // This sets the attributes to Hidden alone. It happens after Close, so the stream
                // no longer holds the file.
                File.SetAttributes(path, FileAttributes.Hidden);//隐藏
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                if (fileStream != null)
                {
                    fileStream.Close();
                }
            }
        }

        /// <summary>
        /// 自定义存储位置
        /// </summary>
        /// <param name="fileName"></param>
        public void Save(string fileName)
        {
            // Follows the same steps as Save() but uses a path the caller chooses. The file is
            // left hidden afterwards.
            FileStream fileStream = null;
            try
            {
                if (File.Exists(fileName))
                {
                    File.SetAttributes(fileName, FileAttributes.Normal);//设为非只读
                }
                fileStream = new FileStream(fileName, FileMode.Create);
                BinaryFormatter binaryFormatter = new BinaryFormatter();
                binaryFormatter.Serialize(fileStream, this);
                fileStream.Close();
                File.SetAttributes(fileName, FileAttributes.Hidden);//隐藏
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                if (fileStream != null)
                {
                    fileStream.Close();
                }
            }
        }


        public static AppInfo Load()
        {
            FileStream fileStream = null;
            // The list holds exactly one path. The loop returns on the first path that exists, so
            // a missing file falls through to a new AppInfo.
            List<string> list = new List<string>();
            string fileName = Directory.GetCurrentDirectory() + "\\AppInfo_tbtm.ast";
            list.Add(fileName);
            try
            {
                foreach (var fileName1 in list)
                {
                    if (File.Exists(fileName1))
                    {
                        fileStream = new FileStream(fileName1, FileMode.Open);
                        BinaryFormatter binaryFormatter = new BinaryFormatter();
                        // With the binder set before Deserialize, every type named in the stream
                        // passes through AppInfoBinder. A file that names any other type throws,
                        // and the catch turns that into an empty AppInfo.
                        binaryFormatter.Binder = new AppInfoBinder();
                        AppInfo appInfo = (AppInfo)binaryFormatter.Deserialize(fileStream);
                        fileStream.Close();
                        return appInfo;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                if (fileStream != null)
                {
                    fileStream.Close();
                }
            }
            // Reached when the file is missing or reading failed. Callers always get a non-null
            // AppInfo, empty in that case.
            return new AppInfo();
        }

        /// <summary>
        /// 加载指定路径上的数据
        /// </summary>
        /// <returns></returns>
        public static AppInfo Load(string fileName)
        {
            // Follows the same steps as Load() but reads from the given path, closing the stream
            // before it logs a failure.
            List<string> list = new List<string>();
            list.Add(fileName);
            FileStream fileStream = null;
            try
            {
                foreach (var fileName2 in list)
                {
                    if (File.Exists(fileName2))
                    {
                        fileStream = new FileStream(fileName2, FileMode.Open);
                        BinaryFormatter binaryFormatter = new BinaryFormatter();
                        binaryFormatter.Binder = new AppInfoBinder();
                        AppInfo appInfo = (AppInfo)binaryFormatter.Deserialize(fileStream);
                        fileStream.Close();
                        return appInfo;
                    }
                }
            }
            catch (Exception ex)
            {
                if (fileStream != null)
                {
                    fileStream.Close();
                }
                Console.WriteLine(ex.Message);
                
            }
            return new AppInfo();
        }

        /// <summary>
        /// 只允许还原配置文件中应有的类型
        /// </summary>
        private sealed class AppInfoBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // With throwOnError set to false, Type.GetType returns null for a name it cannot
                // resolve. That case and a disallowed type both raise SerializationException,
                // which aborts the whole deserialization.
                Type type = Type.GetType(typeName + ", " + assemblyName, false);
                if (type == null || !IsAllowed(type))
                {
                    throw new SerializationException("不允许的类型: " + typeName);
                }
                return type;
            }

            private static bool IsAllowed(Type type)
            {
                if (type.IsArray)
                {
                    // Arrays are judged by their element type, so string[] passes and int[] does
                    // not.
                    return IsAllowed(type.GetElementType());
                }
                if (type == typeof(AppInfo) || type == typeof(string))
                {
                    return true;
                }
                // Only generic types from System.Collections.Generic pass this check, and then
                // only if every type argument passes too. Dictionary<string,string> passes after
                // two string checks, while List<int> fails on int, which is neither AppInfo,
                // string nor generic.
                if (!type.IsGenericType || type.Namespace != "System.Collections.Generic")
                {
                    return false;
                }
                foreach (Type arg in type.GetGenericArguments())
                {
                    if (!IsAllowed(arg))
                    {
                        return false;
                    }
                }
                return true;
            }
        }

    }
}
