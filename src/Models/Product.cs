/*
 * Holds a product record and builds sample products whose price and quantity are randomized on
 * each call; the products view model wraps that list for display and search.
 */
using System;
using System.Collections.Generic;

namespace PrireZa.FirefoxLikeSearch.Models
{
    class Product
    {
        /// <summary>
        /// Code and Barcode are matched by prefix and Name by substring in the products search.
        /// </summary>
        public string Code { get; set; }
        public string Barcode { get; set; }
        public string Name { get; set; }
        public decimal Price { get; set; }
        public int Quantity { get; set; }

        /// <summary>
        /// Builds twenty products in a fixed order, which is the order the search walks with Next
        /// and Previous.
        /// </summary>
        public static IList<Product> GetTestProducts()
        {
            // The last three entries share one barcode, so a search on that barcode stops on each
            // of them in turn when stepping with Next.
            var products = new List<Product>
            {
                new Product { Code = "p0001", Barcode = "1234567890123", Name = "Visual Studio 2008" },
                new Product { Code = "p0002", Barcode = "1122334455667", Name = "SQL Server 2005" },
                new Product { Code = "p0003", Barcode = "2211221122112", Name = "ReSharper 4.1" },
                new Product { Code = "p0004", Barcode = "5847593579378", Name = "WPF" },
                new Product { Code = "p0005", Barcode = "3674582365848", Name = "NHibernate" },
                new Product { Code = "p0006", Barcode = "4638495764578", Name = "NUnit" },
                new Product { Code = "p0007", Barcode = "4375973659376", Name = "Castle Windsor" },
                new Product { Code = "p0008", Barcode = "5438477593746", Name = "Validation Application Block" },
                new Product { Code = "p0009", Barcode = "5847384592347", Name = "Expression Blend" },
                new Product { Code = "p0010", Barcode = "3478459238754", Name = "WPF Toolkit" },
                new Product { Code = "p0011", Barcode = "2348743589823", Name = "Model-View-ViewModel" },
                new Product { Code = "p0012", Barcode = "4586345634656", Name = "Validation Scopes" },
                new Product { Code = "p0013", Barcode = "4387834958723", Name = "Active Reports" },
                new Product { Code = "p0014", Barcode = "0908749287454", Name = "TeamCity 4" },
                new Product { Code = "p0015", Barcode = "8798234654389", Name = "Summer of NHibernate" },
                new Product { Code = "p0016", Barcode = "9487923453423", Name = "Autumn of Agile" },
                new Product { Code = "p0017", Barcode = "2387985348723", Name = "Trac" },
                new Product { Code = "p0018", Barcode = "2347987593488", Name = "Subversion" },
                new Product { Code = "p0019", Barcode = "2347987593488", Name = "TortoiseSVN" },
                new Product { Code = "p0020", Barcode = "2347987593488", Name = "VisualSVN Server" },
            };

            // A new Random on each call means each call, and so each new products view model, gets
            // its own set of numbers.
            var random = new Random();
            foreach (var product in products)
            {
                // The upper bound of Next is exclusive, so prices are whole amounts from 10 to 999
                // and quantities run from 1 to 19; Next(1, 20) never yields 20.
                product.Price = random.Next(10, 1000);
                product.Quantity = random.Next(1, 20);
            }

            return products;
        }
    }
}
