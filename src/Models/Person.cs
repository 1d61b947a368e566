/*
 * Holds a record of name, URL and description, and builds a fixed in-memory list of sample records
 * that the persons view model wraps for display and search.
 */
using System.Collections.Generic;

namespace PrireZa.FirefoxLikeSearch.Models
{
    class Person
    {
        public string Name { get; set; }
        public string Url { get; set; }
        public string Description { get; set; }

        /// <summary>
        /// Returns a new list on each call, in declaration order; that order is the order the
        /// search steps through, since the search index follows the view's order.
        /// </summary>
        public static IList<Person> GetTestPersons()
        {
            return new List<Person>
            {
                new Person { Name = "Alan Brooks", Url = "http://alanbrooks.example/", Description = ".NET OS guru" },
                new Person { Name = "Mark Fenwick", Url = "http://fenwick-blog.example/blog/", Description = "Screencast master" },
                new Person { Name = "Peter Linden", Url = "http://www.linden.example/blog/", Description = "Uber-geek" },
                new Person { Name = "Oliver Grant", Url = "http://www.grant.example/", Description = "Business objects expert" },
                new Person { Name = "Tom Weller", Url = "http://blogs.weller.example/tom_weller/", Description = "C# secret Jedi" },
                new Person { Name = "Ben Carver", Url = "http://bencarver.example/", Description = "WPF sensei" },
                new Person { Name = "Neil Porter", Url = "http://neilporter.example/", Description = "Another WPF sensei" },
            };
        }
    }
}
