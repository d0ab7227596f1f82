/*
 * Runs each scraping helper against WebServerFixture, which serves pages registered by host and
 * path through the proxy it exposes, so the helpers fetch their usual marketplace URLs. xUnit
 * shares one fixture across the class but builds a new test instance per test, so the
 * constructor's Clear gives every test an empty site. A test registers pages with Page, calls a
 * helper with _web.Proxy (or CurlProxy for the HTTPS client) and checks the parsed values. Some
 * tests also read LogFile, where each request appears as method and URL, then its Cookie header
 * and body, separated by bars.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using FentaZa.Common;
using FentaZa.Taobao.Common;
using Xunit;

namespace FentaZa.Tests
{
    /// <summary>The library's fetching jobs through the stand-in for the marketplace's sites.</summary>
    public class FetchTests : IClassFixture<WebServerFixture>
    {
        private readonly WebServerFixture _web;

        public FetchTests(WebServerFixture web)
        {
            _web = web;
            _web.Clear();
        }

        [Fact]
        public void GetsRatesFromTheJsonpPage()
        {
            // The rates come wrapped in a shop_rate_list(...) callback, so the wrapper must be
            // stripped before the JSON is read; the second record checks that page order is kept.
            _web.Page("rate.taobao.com/member_rate.htm", "shop_rate_list({\"watershed\":100,\"maxPage\":3,\"currentPageNum\":1,\"rateListDetail\":[" +
                "{\"tradeId\":\"t1\",\"date\":\"2015.03.04\",\"user\":{\"nick\":\"买家一\"},\"auction\":{\"title\":\"连衣裙(红)\",\"link\":\"http://item.taobao.com/item.htm?id=1\",\"auctionPrice\":\"99.00\"}}," +
                "{\"tradeId\":\"t2\",\"date\":\"2015.03.05\",\"user\":{\"nick\":\"b\"},\"auction\":{\"title\":\"c\",\"link\":\"d\",\"auctionPrice\":\"1.00\"}}]})");

            RateResult rates = RateHelper.GetRates("42", "1", "1", "1", "", "", "", "", "1", "", _web.Proxy);

            Assert.Equal(new[] { 100, 3, 1 }, new[] { rates.watershed, rates.maxPage, rates.currentPageNum });
            Assert.Equal(new[] { "t1", "t2" }, rates.RateItems.Select(i => i.tradeId));
            RateItem first = rates.RateItems[0];
            // The nested user.nick, auction.title, auction.link, date and auctionPrice fields map
            // onto flat RateItem properties, the price kept as text.
            Assert.Equal(new[] { "买家一", "连衣裙(红)", "http://item.taobao.com/item.htm?id=1", "2015.03.04", "99.00" },
                new[] { first.displayUserNick, first.auctionTitle, first.auctionLink, first.rateDate, first.auctionPrice });
        }

        [Fact]
        public void CountsSearchHitsAndMallItems()
        {
            string mall = "<div class=\"b2c-icon\"><a class=\"mall-icon\" href=\"#\"></a></div>";
            // baobeiTotalHit is text with a 万 (ten thousand) suffix: 1.5 × 10000 gives the
            // expected 15000. Another script statement follows the config, so the parse must stop
            // at the end of the config object.
            _web.Page("s.taobao.com/search", "<script>g_page_config = {\"mods\":{\"nav\":{\"data\":{\"breadcrumbs\":{\"baobeiTotalHit\":\"1.5万\"}}}}};\n" +
                "var other = {};</script>" + mall + mall);

            Assert.Equal(15000, SearchHelper.GetSearchResultCount("连衣裙", _web.Proxy));
            // The mall count is the number of mall-icon links on the same page, so two copies give
            // 2.
            Assert.Equal(2, SearchHelper.GetSearchMallResultCount("连衣裙", _web.Proxy));
        }

        [Fact]
        public void GetsProductDetailsWithTmallSalesAndVisits()
        {
            // A plain item page yields only its numeric item id and seller id from inline script.
            _web.Page("item.taobao.com/auction/item_detail-null-abc.htm", "<script>itemId:\"6001\", sellerId=77</script>");
            _web.Page("detail.tmall.com/item.htm", "<input type=\"hidden\" name=\"item_id_num\" value=\"5001\" />{\"title\":\"羊毛衫\"}" +
                "<strong id=\"J_StrPrice\" >128.00 - 168.00</strong>\"initApi\" : \"http://mdskip.taobao.com/core/initItemDetail.htm?itemId=5001\"" +
                "<script src=\"http://count.taobao.com/counter3?keys=ICVT_7_5001\"></script>");
            _web.Page("mdskip.taobao.com/core/initItemDetail.htm", "{\"isSuccess\":\"true\",\"defaultModel\":{\"inventoryDO\":{\"skuQuantity\":" +
                "{123:{\"quantity\":5,\"type\":1},456:{\"quantity\":2,\"type\":1}}},\"sellCountDO\":{\"sellCount\":42}}}");
            _web.Page("count.taobao.com/counter3", "var ICVT_7_5001 = '77';");
            TaobaoProductHelper helper = new TaobaoProductHelper(_web.Proxy);

            // The product id abc builds the detail URL asserted below, with is_start=true
            // appended.
            TaobaoProductDetail item = helper.GetDetail("abc", true, false);
            Assert.Equal(new[] { "abc", "6001", "77", "http://item.taobao.com/auction/item_detail-null-abc.htm?is_start=true" },
                new[] { item.ProductID, item.ItemNumID, item.SellerID, item.LinkUrl });

            // The second site's page gives the item id from the hidden input and the name from the
            // JSON title. The initApi and counter URLs it contains are then fetched for sales and
            // visits.
            TaobaoProductDetail tmall = helper.GetDetailByUrl("http://detail.tmall.com/item.htm?id=5001", false, true);
            Assert.Equal("5001", tmall.ItemNumID);
            Assert.Equal("羊毛衫", tmall.ProductName);
            // The page shows a price range, and its lower bound, 128.00, becomes Price.
            Assert.Equal(128.00m, tmall.Price);
            // sellCount 42 fills both sold counts, and the counter script's quoted '77' becomes
            // Visit; the sku quantities in the same reply are not asserted.
            Assert.Equal(new[] { 42, 42, 77 }, new[] { tmall.SoldCount, tmall.TotalSoldCount, tmall.Visit });
        }

        [Fact]
        public void CrawlsShopProductsAcrossPagesOnceEachKeepingCookies()
        {
            // Page one links items 1 and 2, one href with an escaped &amp; and one name with
            // padding, and points to page two with a relative href.
            _web.Page("shop1.taobao.com/search.htm", "<a class=\"item-name\" href=\"http://item.taobao.com/item.htm?id=1&amp;x=1\">  毛衣 </a>" +
                "<a class=\"item-name\" href=\"http://item.taobao.com/item.htm?id=2\">围巾</a><a class=\"J_SearchAsync next\" href=\"/search-2.htm\">下一页</a>");
            // Page two repeats item 2 and adds item 3, and its next link is protocol-relative;
            // search-3.htm is never registered.
            _web.Page("shop1.taobao.com/search-2.htm", "<a class=\"item-name\" href=\"http://item.taobao.com/item.htm?id=2\">围巾</a>" +
                "<a class=\"item-name\" href=\"http://item.taobao.com/item.htm?id=3\">帽子</a><a href=\"//shop1.taobao.com/search-3.htm\">下一页</a>");
            List<string> messages = new List<string>();
            CookieContainer cookies = new CookieContainer();

            List<KeyValuePair<string, string>> products = new TaobaoShopCrawler(messages.Add, cookies)
                .GetProducts("http://shop1.taobao.com/search.htm?q=1", _web.Proxy);

            // Each item appears once, in first-seen order, with &amp; unescaped and the name
            // trimmed.
            Assert.Equal(new[] { "http://item.taobao.com/item.htm?id=1&x=1", "http://item.taobao.com/item.htm?id=2", "http://item.taobao.com/item.htm?id=3" },
                products.Select(p => p.Key));
            Assert.Equal(new[] { "毛衣", "围巾", "帽子" }, products.Select(p => p.Value));
            // The third page is missing: it ends the paging.
            Assert.Equal(new[] { "正在获取店铺的在售商品，第1页", "正在获取店铺的在售商品，第2页", "正在获取店铺的在售商品，第3页" }, messages);
            // sid is whatever the fixture set while serving the pages; the log shows it was sent
            // with the page-two request, so one container carries cookies from page to page.
            string sid = cookies.GetCookies(new System.Uri("http://shop1.taobao.com/"))["sid"].Value;
            Assert.Contains("GET http://shop1.taobao.com/search-2.htm | Cookie: sid=" + sid + " |", File.ReadAllText(_web.LogFile));
        }

        [Fact]
        public void FindsShopIdByWangwangNickInGbk()
        {
            _web.Page("store.taobao.com/shop/view_shop.htm", "<script>var shop = { userId:  '12345', name: 'x' };</script>");

            Assert.Equal("12345", new TaobaoShopHelper(_web.Proxy).GetShopIdByWangwang("小店"));
            // The nick goes out as percent-encoded GBK bytes; lower-casing the log makes the check
            // independent of hex letter case.
            Assert.Contains("shop_nick=%d0%a1%b5%ea", File.ReadAllText(_web.LogFile).ToLower());
        }

        [Fact]
        public void GetsMyIpFromTheSearchPageElseFromIpCn()
        {
            // This page is registered as UTF-8, unlike the others; with no search page yet,
            // GetMyIp must fall back to it.
            _web.Page("www.ip.cn/index.html", "<p>您的当前 IP：<code>5.6.7.8</code></p>", Encoding.UTF8);
            Assert.Equal("5.6.7.8", new IPHelper(_web.Proxy).GetMyIp());

            // Once the search page exists, the ip parameter of its log image wins, even though the
            // fallback page is still registered.
            _web.Page("s.taobao.com/search", "<img src=\"http://log.taobao.com/a.gif?ip=1.2.3.4&t=1\">");
            Assert.Equal("1.2.3.4", new IPHelper(_web.Proxy).GetMyIp());
        }

        [Fact]
        public void CurlGetsAndPostsOverHttpsThroughConnect()
        {
            _web.Page("s.taobao.com/secure/get.htm", "安全页");
            _web.Page("s.taobao.com/secure/post.htm", "已提交");
            Encoding gbk = TaobaoDefine.TaobaoEncoding;
            CookieCollection cookies = new CookieCollection();
            string got, posted;

            // Both calls tunnel HTTPS through CurlProxy with a timeout argument of 30 and share
            // one CookieCollection.
            Assert.True(CurlDownloader.GET("https://s.taobao.com/secure/get.htm", null, gbk, cookies, _web.CurlProxy, 30, out got));
            Assert.True(CurlDownloader.POST("https://s.taobao.com/secure/post.htm", "a=1&b=%C4", null, gbk, cookies, _web.CurlProxy, 30, out posted));

            Assert.Equal("安全页", got);
            Assert.Equal("已提交", posted);
            Assert.Equal(".taobao.com", cookies["sid"].Domain);
            // The POST body is logged exactly as passed, %C4 included, so it is not re-encoded,
            // and the sid received on the GET went out with the POST.
            Assert.Contains("POST https://s.taobao.com/secure/post.htm | Cookie: sid=" + cookies["sid"].Value + " | a=1&b=%C4", File.ReadAllText(_web.LogFile));
        }

        [Fact]
        public void MissingOrUnexpectedPagesGiveEmptyResultsNotExceptions()
        {
            IWebProxy proxy = _web.Proxy;
            // Pass 0 runs with nothing registered, since the constructor cleared the site; the
            // pages added at the end of the loop body are what pass 1 sees.
            for (int pass = 0; pass < 2; pass++)
            {
                RateResult rates = RateHelper.GetRates("42", "1", "1", "1", "", "", "", "", "1", "", proxy);
                Assert.Equal(0, rates.maxPage);
                Assert.Empty(rates.RateItems);
                Assert.Equal(0, SearchHelper.GetSearchResultCount("x", proxy));
                Assert.Equal(0, SearchHelper.GetSearchMallResultCount("x", proxy));
                Assert.Null(new TaobaoProductHelper(proxy).GetDetail("1", false, true));
                Assert.Equal("", new TaobaoShopHelper(proxy).GetShopIdByWangwang("x"));
                // GetProducts must cope with a null callback, since it reports each page it tries
                // even when that page is missing.
                Assert.Empty(new TaobaoShopCrawler(null, new CookieContainer()).GetProducts("http://shop1.taobao.com/search.htm", proxy));
                Assert.Equal("", new IPHelper(proxy).GetMyIp());

                // Second pass: the pages are there but hold none of what the parsers look for.
                _web.Page("rate.taobao.com/member_rate.htm", "shop_rate_list(busy)");
                _web.Page("s.taobao.com/search", "g_page_config = {\"mods\":{}};");
                _web.Page("item.taobao.com/auction/item_detail-null-1.htm", "<title>下架</title>");
                _web.Page("store.taobao.com/shop/view_shop.htm", "<title>店铺</title>");
                _web.Page("shop1.taobao.com/search.htm", "<a class=\"item\">x</a>");
                _web.Page("www.ip.cn/index.html", "IP: ?");
            }
        }
    }
}
