/*
 * Holds process-wide static state that forms share: backend account values, per-platform cookies,
 * collection options and updater arguments. Each field ending in _State is read once from stored
 * settings by Helper.GetValue, using the key shown, when the type initializes. A later change to
 * the stored setting is not seen unless code assigns the field again. The other fields start
 * empty, zero or null and are set at runtime, so readers must allow for those starting values.
 */
using System.Collections.Generic;
using TianMaoTaoBao_WholePage.common;

namespace MoGuJie
{
    public class GlobalParams
    {
        /// <summary>
        ///后台展示详情图
        /// </summary>
        public static string Add_Xq_img = "";

        /// <summary>
        /// 详情图设置项
        /// </summary>
        public static string shezhi_Xq = "";

        /// <summary>
        /// 允许的多规格数量
        /// </summary>
        public static string allownum = "";

        /// <summary>
        /// One shared list instance, created with the type. The field is not readonly, so it can be
        /// replaced or mutated, and every reader sees the same list.
        /// </summary>
        public static List<string> list_Pinpai = new List<string>();

        public static string isyear = "";

        public static List<string> list_Canshu_array = new List<string>();

        /// <summary>
        /// Starts at zero and stays zero until something assigns it, since no initializer reads a
        /// stored setting.
        /// </summary>
        public  static int kaitong_shichang=0;

        public  static int init_cishu = 0;

        public static string state = "";

        /// <summary>
        /// 店铺ID
        /// </summary>
        public static string shop_id = TianMaoTaoBao_WholePage.common.Helper.GetValue("Dp_Name");

        /// <summary>
        /// 采集URL标志
        /// </summary>
        public static string urlstate = "";

        /// <summary>
        /// 淘宝Cookie
        /// </summary>
        public static string taobao_cookie = "";

        /// <summary>
        /// 阿里巴巴Cookie
        /// </summary>
        public static string ali_cookie = "";

        /// <summary>
        /// 天猫Cookie
        /// </summary>
        public static string tianmao_cookie = "";

        /// <summary>
        /// 拼多多Cookie
        /// </summary>
        public static string pdd_cookie = "";

        /// <summary>
        /// 过滤商品属性设置
        /// </summary>
        public static List<string> listGoodsShuxing = new List<string>();

        /// <summary>
        /// 控制宝贝加载完成后，再采集
        /// </summary>
        public static int cbgoodsLoadState = 0;

        /// <summary>
        /// 是否隔N个宝贝发布1个宝贝
        /// </summary>
        public static int isBanjiaFabu = 0;

        /// <summary>
        /// 颜色图集合
        /// </summary>
        public static Dictionary<string, string> dic_YanseTu = new Dictionary<string, string>();

        /// <summary>
        /// 过滤关键词
        /// </summary>
        public static string cbGuolv_State = Helper.GetValue("cbGuolv");

        /// <summary>
        /// 切割首图
        /// </summary>
        public static string cbImgSpilt_State = Helper.GetValue("cbImgSpilt");

        /// <summary>
        /// 默认库存
        /// </summary>
        public static string CbMoRenKuCun_State = Helper.GetValue("CbMoRenKuCun");

        /// <summary>
        /// 下载图片到本地
        /// </summary>
        public static string cbImgDownLoad_State = Helper.GetValue("cbImgDownLoad");

        /// <summary>
        /// 批量删除主图第一张
        /// </summary>
        public static string CbDelFirstMainImg_State = Helper.GetValue("CbDelFirstMainImg");

        /// <summary>
        /// 不采集运费
        /// </summary>
        public static string cbYouXun_State = Helper.GetValue("cbYouXun");

        /// <summary>
        /// 不采集零元素
        /// </summary>
        public static string cbNoCaijiZero_State = Helper.GetValue("cbNoCaijiZero");

        /// <summary>
        /// Like the other _State fields, this keeps the raw stored string for its key. Nothing here
        /// converts it to a bool or number, so comparisons must use the same string form.
        /// </summary>
        public static string cbIDSetGoodsNo_State = Helper.GetValue("cbIDSetGoodsNo");

        public static string cbGoodsNoSetBm_State = Helper.GetValue("cbGoodsNoSetBm");

        public static string cbSkuBuTong_State = Helper.GetValue("cbSkuBuTong");

        /// <summary>
        /// 所有子规格填入商品尺码
        /// </summary>
        public static string cbAllSetSize_State = Helper.GetValue("cbAllSetSize");

        /// <summary>
        /// 首颜色规格填入商品尺码
        /// </summary>
        public static string cbFirstSetSize_State = Helper.GetValue("cbFirstSetSize");

        /// <summary>
        /// Read at type initialization from the cbShowShuxing key, as the fields around it are.
        /// </summary>
        public static string cbShowShuxing_State = Helper.GetValue("cbShowShuxing");

        /// <summary>
        /// 拍下减库存到微商城
        /// </summary>
        public static string cbWeiShangCheng_State = Helper.GetValue("cbWeiShangCheng");

        public static string cbZaiciFaBu_State = Helper.GetValue("cbZaiciFaBu");

        /// <summary>
        /// 采集后不清空列表
        /// </summary>
        public static string cbNoClearGoodsList_State = Helper.GetValue("cbNoClearGoodsList");

        public static string cbNoShowFabu_State = Helper.GetValue("cbNoShowFabu");

        /// <summary>
        /// 软件更新
        /// </summary>
        public static string cbRjGY_State = Helper.GetValue("cbRjGY");

        /// <summary>
        /// This field and cbTouMing_State below are loaded from their setting keys the same way as
        /// the documented options above.
        /// </summary>
        public static string cbGuaBian_State = Helper.GetValue("cbGuaBian");

        public static string cbTouMing_State = Helper.GetValue("cbTouMing");

        /// <summary>
        /// 取消自动登录
        /// </summary>
        public static string cbCancleZidongLogin_State = Helper.GetValue("cbCancleZidongLogin");

        /*后台参数*/
        public static string bdtype = "";
        /// <summary>
        /// This field is separate from shop_id above. It starts empty and is not filled from stored
        /// settings, so the two can hold different values.
        /// </summary>
        public static string shopid = "";
        public static string shopname = "";
        public static string mac = "";
        /// <summary>
        /// Kept apart from mac above and also starts empty, so the two values must be set
        /// independently before they can be compared.
        /// </summary>
        public static string local_mac = "";
        public static string KeFu_QQ = "";
        public static string Get_QQ_Url = "";
        public static string zizhu_kaitong = "";
        public static string zizhu_shiyong = "";
        public static string softtype = "";
        public static string NotifyNo = "";
        public static string OverTime = "";
        public static string DateLine = "";
        public static string goodsnum = "";
        public static string usertoken = "";


        /// <summary>
        /// An int flag starting at 0. Unlike most backend values here, it is not stored as a
        /// string.
        /// </summary>
        public static int InsMail_state = 0;


        /// <summary>
        /// Program has its own separate yearVip field, which Main sets to "1" from the launch
        /// arguments. Setting that field does not change this one, which stays "0" until it is
        /// assigned.
        /// </summary>
        public static string yearVip = "0";
        public static int isno_taobao10 = 0;

        /// <summary>
        /// Starts as an empty list rather than null, so it can be iterated before anything is
        /// added.
        /// </summary>
        public static List<string> list_tokens = new List<string>();

        public static string uid = "";
        public static string hsIp = "";
        public static string Key = "";
        public static string PartnerID = "";
        /// <summary>
        /// This field and _PDDurl start empty. Readers must handle the empty string until they are
        /// assigned.
        /// </summary>
        public static string _1688url = "";
        public static string _PDDurl = "";


        
        public static string _1688Yuanma = "";
        public static string _PDDYuanma = "";
        /// <summary>
        /// chrome初始化是否完成
        /// </summary>
        public static int cefchushihua = 0;
        /// <summary>
        /// 是否已登录1688
        /// </summary>
        public static int is_login1688 = 0;

        /// <summary>
        /// Left null until assigned, unlike the lists above, so readers must check for null before
        /// indexing it.
        /// </summary>
        public static string[] banben_Array;

        /// <summary>
        /// 更新文件需要的数据
        /// </summary>
        public static string Gengxin_1 = "";
        /// <summary>
        /// Down_Fm joins Gengxin_1, Gengxin_2 and Gengxin_3 with single spaces to build the
        /// updater's command line, so a value that contains a space becomes several arguments.
        /// </summary>
        public static string Gengxin_2 = "";
        public static string Gengxin_3 = "";

    }
}
