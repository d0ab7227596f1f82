namespace FentaZa.Taobao.Common
{
    /// <summary>
    /// 淘宝店铺
    /// </summary>
    public class TaobaoShop
    {
        /// <summary>
        /// 店铺自编ID
        /// </summary>
        public string ShopID = "";

        /// <summary>
        /// 数字ID
        /// </summary>
        public string ShopNumID = "";

        /// <summary>
        /// 店铺名
        /// </summary>
        public string ShopName = "";

        /// <summary>
        /// 卖家
        /// </summary>
        public string SellerName = "";

        /// <summary>
        /// 卖家信誉
        /// </summary>
        public int SellerRate = 0; 
    }
}
