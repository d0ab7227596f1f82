/*
 * A plain mutable record for one entry of an item's trade history: buyer, price, quantity, time,
 * status and model text, each a property over its own backing field. TaobaoTradeHelper.ParseTrades
 * fills every property except Status, which it never sets.
 */
using System;
using FentaZa.Common;

namespace FentaZa.Taobao.Common
{
    /// <summary>
    /// 淘宝交易信息
    /// </summary>
    public class TaobaoTrade
    {
        private string _buyer;
        private double _price;
        private int _amount;
        private DateTime _dt;
        private string _status;
        private string _model;

        public string Buyer
        {
            get { return this._buyer; }
            set { this._buyer = value; }
        }

        public double Price
        {
            get { return this._price; }
            set { this._price = value; }
        }

        public int Amount
        {
            get { return this._amount; }
            set { this._amount = value; }
        }

        /// <summary>
        /// ParseTrades fills this with Convert.ToDateTime, which reads the cell text in the current
        /// culture.
        /// </summary>
        public DateTime TradeTime
        {
            get { return this._dt; }
            set { this._dt = value; }
        }

        public string Status
        {
            get { return this._status; }
            set { this._status = value; }
        }

        public string Model
        {
            get { return this._model; }
            set { this._model = value; }
        }
    }
}
