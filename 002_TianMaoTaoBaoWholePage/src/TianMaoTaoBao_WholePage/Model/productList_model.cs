/*
 * A plain two-string record, result and productListHmtl, with no logic.
 */
namespace TianMaoTaoBao_WholePage.Model
{
    public class productList_model
    {
        public string result { get; set; }
        public string productListHmtl { get; set; }
    }
}
