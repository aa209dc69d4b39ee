/*
 * Shared delay helper: Delay awaits Task.Delay with AjaxDelay, which at 0 completes without
 * waiting.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;

namespace AllShared
{
    public static class Global
    {
        public const int AjaxDelay = 0;

        public static async Task Delay() => await Task.Delay(Global.AjaxDelay);
    }
}
