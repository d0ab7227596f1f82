/*
 * Feeds hand-written page fragments to the marketplace parser helpers and fixes which markup form
 * each field is read from, how text is trimmed or converted, and what each parser returns when a
 * form is absent. Each test builds one page string and makes one helper; the detail, list and shop
 * helpers are given null in their constructor. It then calls the helper's parse methods and
 * compares the results as arrays, so one assertion covers many fields. The tests share only the
 * rate link constant and use no network.
 */
using System;
using System.Linq;
using FentaZa.Taobao.Common;
using Xunit;

namespace FentaZa.Tests
{
    /// <summary>The marketplace's page parsers on small pages written here.</summary>
    public class ParserTests
    {
        /// <summary>
        /// Seller rate link placed inside the item and shop pages; the tests expect only the number
        /// in the link's text, never anything from its path.
        /// </summary>
        private const string RateLink = "http://rate.taobao.com/user-rate-0123456789abcdef0123456789abcdef.htm";

        [Fact]
        public void ReadsProductDetailsFromAnItemPage()
        {
            // One line per field, each in the form the parser looks for: hidden inputs for the two
            // ids, a data attribute and a script value for the seller, label-and-value list items,
            // and JSON or element forms for the title and price.
            string page = string.Join("\n",
                "<input type=\"hidden\" name=\"item_id\" value=\"111\" />",
                "<input type=\"hidden\" name=\"item_id_num\" value=\"222\" />",
                "<div data-sellerid=\"333\"></div><script>sellerNick:\"卖家甲\"</script>",
                "<li><span>所在地区：</span><em>浙江杭州</em></li>",
                "<img id=\"J_ImgBooth\" data-src=\"http://img.test/1.jpg\" alt=\"x\">",
                "卖家信用：<a href=\"" + RateLink + "\"><span class=\"r\">1234</span></a>",
                "{\"title\":\" 毛衣 \"}<strong id=\"J_StrPrice\" >12.50 - 30.00</strong>",
                "成交记录(<em>15</em>件)<li><span>收藏人气：</span>88</li>",
                "<li class=\"item-float-average\"><span>开始:</span> 2012年3月4日 10点20分30秒 </li>",
                "<li class=\"item-float-average\"><span>结束:</span> 2012年3月11日 8点0分0秒 </li>",
                "<em>4.8 分</em></span><em>4.7分</em></span><em>4.9 分</em></span>",
                "<li><span>卖家好评率：</span>99.87%</li><dt>服务：</dt> <dd>由商家提供 消费者保障服务</dd>",
                "<button id=\"J_listBuyerOnView\" type=\"button\" class=\"b\" detail:params=\"http://detailskip.taobao.com/json/show_buyer_list.htm?a=1,showBuyerList\">");

            TaobaoProductDetail item = new TaobaoProductDetailHelper(null).GetProduct(page);

            // The title is expected with its surrounding spaces trimmed and the service as a short
            // form that does not appear literally in the page. The buyer list URL is cut at the
            // comma, so the ",showBuyerList" after it in the attribute is dropped.
            Assert.Equal(new[] { "111", "222", "333", "卖家甲", "浙江杭州", "http://img.test/1.jpg", "毛衣", "消保", "http://detailskip.taobao.com/json/show_buyer_list.htm?a=1" },
                new[] { item.ProductID, item.ItemNumID, item.SellerID, item.SellerName, item.Location, item.ImgUrl, item.ProductName, item.Service, item.BuyerListUrl });
            // In this page form one sold count of 15 fills both SoldCount and TotalSoldCount; 1234
            // comes from the span inside the rate link.
            Assert.Equal(new[] { 1234, 15, 15, 88 }, new[] { item.SellerRate, item.SoldCount, item.TotalSoldCount, item.Favorite });
            // From the range "12.50 - 30.00" only the lower bound becomes the price. Marks parse
            // with or without a space before the unit ("4.8 分" and "4.7分"), and the good rate
            // drops its percent sign.
            Assert.Equal(new[] { 12.50m, 4.8m, 4.7m, 4.9m, 99.87m }, new[] { item.Price, item.Mark1, item.Mark2, item.Mark3, item.GoodRate });
            // Times are read from the year-month-day hour-minute-second text of the start and end
            // list items, and single-digit parts such as "8点0分0秒" are accepted.
            Assert.Equal(new DateTime(2012, 3, 4, 10, 20, 30), item.StartTime);
            Assert.Equal(new DateTime(2012, 3, 11, 8, 0, 0), item.EndTime);
        }

        [Fact]
        public void ProductDetailsFallBackToTheOtherPageForms()
        {
            // Only the second form of each field appears here: ids from JSON, a script assignment
            // and a userNumId= pair, the nickname percent-encoded in data-nick, the title in an h3
            // and the price in a tb-rmb-num element.
            string page = string.Join("\n",
                "{\"itemId\":\"444\"} itemId:\"555\" userNumId=666",
                "<span class=\"J_WangWang wangwang\" data-nick=\"%E5%B0%8F%E5%BA%97\"></span>",
                "<h3 class=\"tb-item-title\"> 围巾 </h3><em class=\"tb-rmb-num\">195.00</em>",
                "<span>累积售出：</span><em>9</em>件 <span class=\"fav-num\">(12人收藏)</span>",
                "<em>4.8 分</em></span><em>4.7分</em></span>",
                "<a href=\"http://tbskip.taobao.com/json/show_buyer_list.htm?b=2\">");

            TaobaoProductDetail item = new TaobaoProductDetailHelper(null).GetProduct(page);

            // The data-nick value is URL-decoded from UTF-8 bytes into the seller name, and the
            // buyer list URL comes from a plain href.
            Assert.Equal(new[] { "444", "555", "666", "小店", "围巾", "http://tbskip.taobao.com/json/show_buyer_list.htm?b=2" },
                new[] { item.ProductID, item.ItemNumID, item.SellerID, item.SellerName, item.ProductName, item.BuyerListUrl });
            // The cumulative-sold label fills only TotalSoldCount and leaves SoldCount at 0; the
            // favourite count is taken from inside "(12人收藏)".
            Assert.Equal(new[] { 0, 9, 12 }, new[] { item.SoldCount, item.TotalSoldCount, item.Favorite });
            // Fewer than three marks set none.
            Assert.Equal(new[] { 195.00m, 0m, 0m, 0m }, new[] { item.Price, item.Mark1, item.Mark2, item.Mark3 });
            // Without start and end list items the times keep their extremes, MinValue and
            // MaxValue, instead of a parsed date.
            Assert.Equal(DateTime.MinValue, item.StartTime);
            Assert.Equal(DateTime.MaxValue, item.EndTime);
        }

        [Fact]
        public void ProductListsGiveIdsUrlsPageCountAndNextPage()
        {
            // The ids the list parser returns are this key from the detail links, not the whole
            // link.
            string key = "0123456789abcdef0123456789abcdef";
            // The fragment holds two detail links with the key (.htm and .jhtml), and one store
            // link with an id query followed by another attribute. It also holds one item link
            // whose closing quote is followed directly by ">", then the pager.
            string page = string.Join("\n",
                "<a href=\"http://item.taobao.com/auction/item_detail-0db2-" + key + ".htm\" class=\"x\">",
                "<a href=\"http://item.taobao.com/auction/item_detail-0db2-" + key + ".jhtml\" >",
                "<a href=\"http://detail.tmall.com/item.htm?id=9\" target=\"_blank\">",
                "<a href=\"http://item.taobao.com/item.htm?id=8\">",
                "<span class=\"page-info\">2/15</span><a href=\"/list?p=3\" class=\"page-next\"><span>下一页</span></a>");
            TaobaoProductHelper helper = new TaobaoProductHelper(null);

            // Only the key links give ids; the id=9 and id=8 links carry no key. The results come
            // back non-generic, hence Cast<string>().
            Assert.Equal(new[] { key, key }, helper.GetProductIds(page).Cast<string>());
            // A link whose quote is followed by ">" is not taken.
            Assert.Equal(new[] { "http://item.taobao.com/auction/item_detail-0db2-" + key + ".htm", "http://item.taobao.com/auction/item_detail-0db2-" + key + ".jhtml",
                "http://detail.tmall.com/item.htm?id=9" }, helper.GetProductUrls(page).Cast<string>());
            // For "2/15" the page count is the number after the slash, the total, not the current
            // page 2.
            Assert.Equal(15, helper.GetPageCount(page));
            // The next page URL is the page-next link's href, returned as written, so here it
            // stays relative.
            Assert.Equal("/list?p=3", helper.NextPageUrl(page));

            // Bought-list pager form: no page-info text, only numbered links and a next-page link.
            string bought = "<a href=\"?p=2\"><span>2</span></a><a href=\"?p=3\"><span>3</span></a><a href=\"?p=2\" class=\"next-page\"><span>下一页</span></a>";
            // Here the count is the highest numbered link, 3.
            Assert.Equal(3, helper.GetPageCount(bought));
            Assert.Equal("?p=2", helper.NextPageUrl(bought));
            // A page with neither pager form gives a count of 0 and a null next URL.
            Assert.Equal(0, helper.GetPageCount("<p/>"));
            Assert.Null(helper.NextPageUrl("<p/>"));
        }

        [Fact]
        public void ReadsShopInfoAndLinksFromAShopPage()
        {
            // The title has a line break and a tab before it, and the userId in the script has
            // extra spaces. The page holds both a hidden seller_nickname input and a visible
            // seller label with another name.
            string page = string.Join("\n",
                "<title>\r\n\t首页-小店-淘宝网</title><script>userId:  '12345',</script>",
                "<input type=\"hidden\" name=\"seller_nickname\" value=\"掌柜甲\" />掌柜：乙</a><br>",
                "<span>卖家信用：</span> <a href=\"" + RateLink + "\">321</a>",
                "<a class=\"s\" href=\"http://shop.test/search?o=sale\">按销量</a>",
                "<a href='http://store.taobao.com/shop/view_shop.htm?user_number_id=1'>");
            TaobaoShopHelper helper = new TaobaoShopHelper(null);

            TaobaoShop shop = helper.GetShopInfo(page);

            // The shop name is the trimmed part of the title between its first and second hyphens,
            // and the userId fills both shop ids. The hidden input, not the visible label, gives
            // the seller name.
            Assert.Equal(new[] { "12345", "12345", "小店", "掌柜甲" }, new[] { shop.ShopID, shop.ShopNumID, shop.ShopName, shop.SellerName });
            Assert.Equal(321, shop.SellerRate);
            // The all-products URL is the href of the link whose text is the sales-order label,
            // and the home page is read from a single-quoted href.
            Assert.Equal("http://shop.test/search?o=sale", helper.GetAllProductsUrl(page));
            Assert.Equal("http://store.taobao.com/shop/view_shop.htm?user_number_id=1", helper.GetShopHomePage(page));

            // Second page form: the shop name is the title part before "- ", and shopId and name
            // come from JSON.
            shop = helper.GetShopInfo("<title>乙店- 淘宝网</title>{\"shopId\":\"678\", \"name\":\"乙店主\"}");
            Assert.Equal(new[] { "678", "乙店", "乙店主" }, new[] { shop.ShopNumID, shop.ShopName, shop.SellerName });
            // With no rate link the seller rate stays 0.
            Assert.Equal(0, shop.SellerRate);
        }

        [Fact]
        public void ReadsTaobaoTradesTotalAndPaging()
        {
            // The first row has five cells; the second has six, with an extra cell after the
            // buyer; a one-cell row follows. The expected values show the columns counted from
            // each row's end (model, time, amount, price), with the buyer in the first cell.
            string page = "<span class=\"page-info\">共37条</span><table>" +
                "<tr><td> 买 家 </td><td>&yen; 12.50</td><td>2</td><td>2013-05-06 07:08:09</td><td><b>红色</b></td></tr>" +
                "<tr><td>b</td><td>x</td><td>面议</td><td>1</td><td>2013-05-07 00:00:00</td><td>蓝</td></tr><tr><td>only</td></tr></table>";
            TaobaoTradeHelper helper = new TaobaoTradeHelper();

            var trades = helper.ParseTrades(page);

            // The buyer has every space removed, "&yen; 12.50" becomes 12.5 and a non-numeric
            // price becomes 0. Tags in the model cell are stripped, and the one-cell row gives no
            // trade.
            Assert.Equal(new[] { "买家|12.5|2|2013-05-06 07:08:09|红色", "b|0|1|2013-05-07 00:00:00|蓝" },
                trades.Select(t => string.Join("|", t.Buyer, t.Price, t.Amount, t.TradeTime.ToString("yyyy-MM-dd HH:mm:ss"), t.Model)));
            // The total is the number inside "共37条".
            Assert.Equal(37, helper.GetTotalCount(page));

            // 16:53:20 UTC on this date is 1,400,000,000 seconds after the Unix epoch, so starts
            // is 1400000000000 ms and ends, one minute later, is 1400000060000. Passing local time
            // shows the helper converts to UTC before counting.
            DateTime start = new DateTime(2014, 5, 13, 16, 53, 20, DateTimeKind.Utc).ToLocalTime();
            // Argument order: item id string, seller id, page number (bid_page), the start flag,
            // start, end, then the numeric item id; page_size is always 25 here.
            Assert.Equal("http://tbskip.taobao.com/json/show_buyer_list.htm?item_id_str=p1&seller_id=s1&bid_page=2&page_size=25&is_start=true" +
                "&item_type=b&ends=1400000060000&starts=1400000000000&item_id=n1&user_tag=&x_id=null&old_quantity=",
                helper.GetTradeUrl("p1", "s1", 2, true, start, start.AddMinutes(1), "n1"));

            // The href has backslash-escaped quotes, as inside a JSON string. The helper still
            // finds it, turns &amp; into & and appends the records_reload callback.
            Assert.Equal("http://tbskip.taobao.com/json/show_buyer_list.htm?bid_page=2&x=1&callback=Hub.data.records_reload",
                helper.GetNextPageUrl("<a href=\\\"http://tbskip.taobao.com/json/show_buyer_list.htm?bid_page=2&amp;x=1\\\" detail:params=\\\"a\\\" class=\\\"J_T page-next\\\"><span>下一页</span></a>"));
            // In the data-attribute form the ",showBuyerList" suffix is cut off before the
            // callback is appended.
            Assert.Equal("http://tbskip.taobao.com/json/show_buyer_list.htm?p=2&callback=Hub.data.records_reload",
                helper.GetNextPageUrl("<a href=\"#\" data=\"http://tbskip.taobao.com/json/show_buyer_list.htm?p=2,showBuyerList\" class=\"n\"><span>下一页</span></a>"));
            // Unlike the list helper's NextPageUrl, a page without a next link gives an empty
            // string, not null.
            Assert.Equal("", helper.GetNextPageUrl("<p/>"));
        }

        [Fact]
        public void ReadsTmallTradesInTheirColumnOrderAndPaging()
        {
            // Five-cell rows here hold buyer, model, amount, a price text and time; the six-cell
            // row has the same layout as the trade table above.
            string page = "<tr><td>买家</td><td>黑色</td><td>3</td><td>手机专享</td><td>2013-05-06 07:08:09</td></tr>" +
                "<tr><td>c</td><td>x</td><td>&yen;9.90</td><td>1</td><td>2013-05-07 00:00:00</td><td>白</td></tr>";

            var trades = new TmallTradeHelper().ParseTrades(page);

            // "手机专享" is not a number, so the first price is 0; "&yen;9.90" gives 9.9.
            Assert.Equal(new[] { "买家|0|3|2013-05-06 07:08:09|黑色", "c|9.9|1|2013-05-07 00:00:00|白" },
                trades.Select(t => string.Join("|", t.Buyer, t.Price, t.Amount, t.TradeTime.ToString("yyyy-MM-dd HH:mm:ss"), t.Model)));
            // A URL that already carries a callback keeps it and gets none added, while &amp; is
            // still decoded.
            Assert.Equal("http://detailskip.taobao.com/json/show_buyer_list.htm?p=2&callback=x",
                new TmallTradeHelper().GetNextPageUrl("<a href=\"#\" data=\"http://detailskip.taobao.com/json/show_buyer_list.htm?p=2&amp;callback=x\" class=\"n\"><span>下一页</span></a>"));
        }
    }
}
