/*
 * Plain data holder for a transponder's Id and ten page strings, Page0 to Page9, with no parsing,
 * validation or events; callers fill every field directly.
 */
namespace ZedFULL.Core.Models
{
    public sealed class Megamos8C:Transponder
    {

        public string Id { get; set; }

        public string Page0 { get; set; }

        public string Page1 { get; set; }

        public string Page2 { get; set; }

        public string Page3 { get; set; }

        public string Page4 { get; set; }

        public string Page5 { get; set; }

        public string Page6 { get; set; }

        public string Page7 { get; set; }

        public string Page8 { get; set; }

        public string Page9 { get; set; }
    }
}
