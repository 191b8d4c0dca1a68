/*
 * Wraps a nested Rootobject with result, source, domain and seller strings plus a hidePriceRange
 * flag.
 */
namespace TianMaoTaoBao_WholePage.Model
{
    public class Model_domin
    {
        public class Rootobject
        {
            public string result { get; set; }
            public string source { get; set; }
            public string domain { get; set; }
            public string seller { get; set; }
            public bool hidePriceRange { get; set; }
        }
    }

}
