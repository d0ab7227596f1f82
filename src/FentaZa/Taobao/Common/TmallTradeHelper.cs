/*
 * Turns the HTML of a trade-record page into TmallTrade objects and builds the links used to fetch
 * those pages. ParseTrades reads rows and cells with regular expressions and maps the cells by
 * position, with one layout for five-cell rows and another for six-cell rows. GetTradeUrl builds a
 * first-page query from ids, a page number and a time range. GetNextPageUrl pulls the next page's
 * link from the returned text, trims it and passes it to AddCallbackPara so that a callback
 * parameter is present. GetTotalCount reads the record count from the pager text, and the class
 * holds no state.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using FentaZa.Common;

namespace FentaZa.Taobao.Common
{
    /// <summary>
    /// 天猫交易帮助类
    /// </summary>
    public class TmallTradeHelper
    {
        /// <summary>
        /// 解析交易信息
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public List<TmallTrade> ParseTrades(string text)
        {
            List<TmallTrade> trades = new List<TmallTrade>();
            string regex = @"<tr.*?</tr>";
            MatchCollection matches = Regex.Matches(text, regex, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            // Rows are matched lazily one after another, so a row with any number of td cells
            // other than five or six, such as a header row made of th cells, adds nothing.
            foreach (Match trRow in matches)
            {
                regex = @"<td.*?</td>";
                MatchCollection tds = Regex.Matches(trRow.Value, regex, RegexOptions.IgnoreCase | RegexOptions.Singleline);
                // Five-cell layout: buyer, model, amount, price, time, in that order.
                if (tds.Count == 5)
                {
                    TmallTrade trade = new TmallTrade();
                    // Tags and all whitespace are removed, so a buyer shown as a b becomes ab.
                    trade.Buyer = Regex.Replace(tds[0].Value, @"<.*?>|\s+", "", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                    // The "手机专享" label is replaced with "0" so that price parses. Any other text
                    // throws.
                    trade.Price = Convert.ToDouble(Regex.Replace(tds[3].Value, @"<.*?>", "", RegexOptions.IgnoreCase | RegexOptions.Singleline).Replace("&yen;", "").Replace("手机专享", "0").Trim(), System.Globalization.CultureInfo.InvariantCulture);
                    // Convert.ToInt32 and Convert.ToDateTime throw on text they cannot read, and
                    // nothing here catches that, so the whole call fails and no trades are
                    // returned.
                    trade.Amount = Convert.ToInt32(Regex.Replace(tds[2].Value, @"<.*?>", "", RegexOptions.IgnoreCase | RegexOptions.Singleline));
                    // The time text is read with the current culture.
                    trade.TradeTime = Convert.ToDateTime(Regex.Replace(tds[4].Value, @"<.*?>", "", RegexOptions.IgnoreCase | RegexOptions.Singleline));
                    trade.Model = Regex.Replace(tds[1].Value, @"<.*?>", "", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                    trades.Add(trade);
                }
                else if (tds.Count == 6)
                {
                    // Six-cell layout: buyer, a second cell that is not read, price, amount, time,
                    // model.
                    TmallTrade trade = new TmallTrade();
                    trade.Buyer = Regex.Replace(tds[0].Value, @"<.*?>|\s+", "", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                    string price = Regex.Replace(tds[2].Value, @"<.*?>", "", RegexOptions.IgnoreCase | RegexOptions.Singleline).Replace("&yen;", "").Trim();
                    // double.TryParse here uses the current culture, not the invariant culture
                    // used in the five-cell case.
                    double dprice = 0;
                    // An unparsable price becomes 0 instead of throwing.
                    double.TryParse(price, out dprice);
                    trade.Price = dprice;
                    trade.Amount = Convert.ToInt32(Regex.Replace(tds[3].Value, @"<.*?>", "", RegexOptions.IgnoreCase | RegexOptions.Singleline));
                    trade.TradeTime = Convert.ToDateTime(Regex.Replace(tds[4].Value, @"<.*?>", "", RegexOptions.IgnoreCase | RegexOptions.Singleline));
                    trade.Model = Regex.Replace(tds[5].Value, @"<.*?>", "", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                    trades.Add(trade);
                }
            }
            return trades;
        }

        /// <summary>
        /// 获取交易信息的总条数
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public int GetTotalCount(string text)
        {
            int totalCount = 0;
            // Reads N from text such as 共123条 inside the page-info span, so that example gives
            // 123; with no such span the count is 0, and a number beyond the int range throws.
            string regex = @"<span class=""page-info"">共(\d+)条";
            Match match = Regex.Match(text, regex, RegexOptions.IgnoreCase);
            if (match.Success == true)
            {
                totalCount = Convert.ToInt32(match.Groups[1].Value);
            }
            return totalCount;
        }

        /// <summary>
        /// 获取成交记录的连接
        /// </summary>
        /// <param name="productid"></param>
        /// <param name="sellerid"></param>
        /// <param name="page"></param>
        /// <param name="ninetydays"></param>
        /// <returns></returns>
        public string GetTradeUrl(string productid, string sellerid, int page, bool ninetydays, DateTime start, DateTime end, string itemnumid)
        {
            // Seconds with "000" appended give milliseconds. For example, 1400000000 gives
            // "1400000000000".
            int s1 = Convert.ToInt32(DateTimeHelper.ToUnixTimeStamp(start));
            // A stamp outside the int range makes Convert.ToInt32 throw before any URL is built.
            int e1 = Convert.ToInt32(DateTimeHelper.ToUnixTimeStamp(end));
            string s = s1.ToString() + "000";
            string e = e1.ToString() + "000";
            // Placeholder order differs from the argument order: starts takes {4} and ends takes
            // {5}. page_size is fixed at 25.
            string url = "http://tbskip.taobao.com/json/show_buyer_list.htm?item_id_str={0}&seller_id={1}&bid_page={2}&page_size=25&is_start={3}&item_type=b&ends={5}&starts={4}&item_id={6}&user_tag=&x_id=null&old_quantity=";
            // The ids are inserted as given, without URL escaping; for example page 2 with
            // ninetydays true gives bid_page=2 and is_start=true.
            url = string.Format(url, productid, sellerid, page, ninetydays.ToString().ToLower(), s, e, itemnumid);
            return url;
        }

        /// <summary>
        /// 获取下一页的链接
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public string GetNextPageUrl(string text)
        {
            string url = "";
            // Matches a link whose quotes are escaped with backslashes, as found in script or JSON
            // text.
            string regex = "<a href=\\\\\"([^\"']+)\\\\\" detail:params=\\\\\"[^\"']+\\\\\" class=\\\\\"[^\"']+ page-next\\\\\"><span>下一页</span></a>";
            // The patterns are tried in order, and the first that matches supplies the link after
            // &amp; entities are turned back into &.
            Match match = Regex.Match(text, regex, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (match.Success == true)
            {
                url = match.Groups[1].Value;
                url = url.Replace("&amp;", "&");
            }
            else
            {
                // The second and third forms take an ordinary link whose quoted target is the
                // buyer-list JSON address on one of two hosts, followed by the next-page label.
                regex = @"<a href=.*?""(http://detailskip\.taobao\.com/json/show_buyer_list\.htm\?[^""]+)""[^<>]+><span>下一页</span></a>";
                match = Regex.Match(text, regex, RegexOptions.IgnoreCase | RegexOptions.Singleline);
                if (match.Success == true)
                {
                    url = match.Groups[1].Value;
                    url = url.Replace("&amp;", "&");
                }
                else
                {
                    regex = @"<a href=.*?""(http://tbskip\.taobao\.com/json/show_buyer_list\.htm\?[^""]+)""[^<>]+><span>下一页</span></a>";
                    match = Regex.Match(text, regex, RegexOptions.IgnoreCase | RegexOptions.Singleline);
                    // On a failed match, Groups[1].Value is an empty string, so url ends up empty.
                    url = match.Groups[1].Value;
                    url = url.Replace("&amp;", "&");
                }
            }
            // Drops a trailing ",showBuyerList" and then a trailing backslash that the patterns
            // can capture.
            if (url.EndsWith(",showBuyerList", StringComparison.CurrentCultureIgnoreCase))
            {
                // For example, a capture ending in &page=2,showBuyerList becomes one ending in
                // &page=2.
                url = url.Substring(0, url.LastIndexOf(",showBuyerList", StringComparison.CurrentCultureIgnoreCase));
            }
            if (url.EndsWith(@"\", StringComparison.CurrentCultureIgnoreCase))
            {
                url = url.Substring(0, url.LastIndexOf(@"\", StringComparison.CurrentCultureIgnoreCase));
            }
            // An empty url passes through unchanged, so callers get an empty string when no next
            // page is found; for example a captured ...htm?a=1&amp;b=2 comes back as
            // ...htm?a=1&b=2&callback=Hub.data.records_reload.
            url = AddCallbackPara(url);
            return url;
        }

        /// <summary>
        /// 添加回调参数
        /// </summary>
        /// <returns></returns>
        public string AddCallbackPara(string url)
        {
            // The check for an existing &callback= means that calling this twice appends the
            // parameter only once.
            if (!String.IsNullOrEmpty(url) && !url.Contains("&callback="))
            {
                url = url + "&callback=Hub.data.records_reload";
            }
            return url;
        }

    }//end of class
}
