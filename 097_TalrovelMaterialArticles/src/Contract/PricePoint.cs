/*
 * One dated price, where a null Price marks the article as having no price from that date.
 */
using System;

namespace Talrovel.Material.Articles.Contract
{
    public class PricePoint
    {
        public DateTime Date { get; }
        public decimal? Price { get; }

        public PricePoint(DateTime date, decimal? price)
        {
            this.Date = date;
            this.Price = price;
        }
    }
}
