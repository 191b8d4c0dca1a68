/*
 * A plain record of state, msg and data strings, with no logic.
 */
namespace TianMaoTaoBao_WholePage.Model
{
    public class GetToken_model
    {
        public string state { get; set; }
        public string msg { get; set; }
        public string data { get; set; }
    }
}
