using System;
using System.ComponentModel.DataAnnotations;

namespace AllShared
{
    public class AssemblyInfo
    {
        public string Title { get; set; }
        public string Name { get; set; }
        public string FullName { get; set; }
        public string Version { get; set; }
    }
}
