using System.Diagnostics;
using System.IO;
using System.Linq;

namespace LayoutIndicator.App_Code.Common.Extensions
{
    public static class ProcessExtensions
    {
        // есть ли другой процесс с тем же именем на этом рабочем столе (в той же сессии)
        public static bool ExistProcessWithSameNameAndDesktop(this Process process)
        {
            var host = Path.GetFileNameWithoutExtension(process.MainModule.FileName);
            return Process.GetProcesses().Any(p => p.Id != process.Id && p.SessionId == process.SessionId && HasName(p, process.ProcessName, host));
        }

        // под Mono чужие процессы видны под именем среды (host), имя программы есть в их командной строке
        private static bool HasName(Process process, string name, string host)
        {
            var cmdline = $"/proc/{process.Id}/cmdline";
            if (process.ProcessName == name) return true;
            return process.ProcessName == host && File.Exists(cmdline)
                && File.ReadAllText(cmdline).Split('\0').Any(arg => Path.GetFileNameWithoutExtension(arg) == name);
        }
    }
}
