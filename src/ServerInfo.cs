/*
 * Carries a current time value and an integer timezone offset.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace AllShared
{
    public class ServerInfo
    {
        public DateTime CurrentTime { get; set; }
        public int TimezoneOffset { get; set; }
    }
}
