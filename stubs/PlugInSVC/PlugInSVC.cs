// ZASTĘPNIK (stand-in) usługi sieciowej wtyczek: prawdziwa usługa nie jest tu osiągalna.
// Program Mono udostępnia kontrakt IP88PlugInsSVC (BasicHttpBinding) pod adresem z wiersza
// poleceń i serwuje biblioteki z folderu: GetPlugInList(moduł) wymienia <folder>/<moduł>/*.dll
// (nazwa bez rozszerzenia, opis i wersja z informacji o wersji pliku), GetFile(moduł, nazwa)
// zwraca strumień pliku albo null, gdy go nie ma.
// Użycie: mono PlugInSVCStub.exe <adres, np. http://127.0.0.1:8733/PlugInSVC> <folder>
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Threading;

namespace P88PlugInsSVC
{
    [DataContract(Name = "P88PlugInsSVC.PlugInInfo", Namespace = "http://schemas.datacontract.org/2004/07/P88PlugInsSVC")]
    public class PlugInInfo
    {
        [DataMember] public string PlugInDesc { get; set; }
        [DataMember] public string PlugInName { get; set; }
        [DataMember] public string PlugInVersion { get; set; }
    }

    [ServiceContract]
    public interface IP88PlugInsSVC
    {
        [OperationContract]
        PlugInInfo[] GetPlugInList(string moduleName);

        [OperationContract]
        Stream GetFile(string moduleName, string plugInName);
    }

    public class P88PlugInsSVC : IP88PlugInsSVC
    {
        public static string Folder;

        static string ModuleFolder(string moduleName)
        {
            return Path.Combine(Folder, Path.GetFileName(moduleName ?? string.Empty));
        }

        public PlugInInfo[] GetPlugInList(string moduleName)
        {
            string dir = ModuleFolder(moduleName);
            if (!Directory.Exists(dir))
                return new PlugInInfo[0];
            return Directory.GetFiles(dir, "*.dll").Select(f =>
            {
                FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(f);
                return new PlugInInfo
                {
                    PlugInName = Path.GetFileNameWithoutExtension(f),
                    PlugInDesc = string.IsNullOrEmpty(fvi.Comments) ? fvi.FileDescription : fvi.Comments,
                    PlugInVersion = fvi.FileVersion
                };
            }).ToArray();
        }

        public Stream GetFile(string moduleName, string plugInName)
        {
            string file = Path.Combine(ModuleFolder(moduleName), Path.GetFileName(plugInName ?? string.Empty) + ".dll");
            return File.Exists(file) ? new MemoryStream(File.ReadAllBytes(file)) : null;
        }
    }

    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("Użycie: PlugInSVCStub.exe <adres> <folder>");
                return 2;
            }
            P88PlugInsSVC.Folder = args[1];
            ServiceHost host = new ServiceHost(typeof(P88PlugInsSVC), new Uri(args[0]));
            host.AddServiceEndpoint(typeof(IP88PlugInsSVC), new BasicHttpBinding { MaxReceivedMessageSize = 10000000 }, "");
            host.Open();
            Console.WriteLine("PlugInSVCStub: usługa pod " + args[0]);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
