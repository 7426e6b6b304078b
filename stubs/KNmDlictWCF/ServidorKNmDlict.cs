// Sustituto (stand-in) del servidor de aplicaciones que atiende el contrato IKNmDlictWCF, que aqui no se puede tener.
// Guarda en memoria, para todas las sesiones, los proveedores (listas de filas con nombre) y sus Params; no hay base de datos.
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Threading;
using KactusDiscovery;
using KNmDlictBD.ServiceReference;

namespace KNmDlictWCF
{
    #region Class Documentation
    /// <summary>
    /// Class De: ServidorKNmDlict
    /// Descripcion: servicio en net.tcp://{direccion}/{gerente}; escribe una linea por cada llamado que atiende.
    /// </summary>
    #endregion
    [ServiceBehavior(IncludeExceptionDetailInFaults = true)]
    public class ServidorKNmDlict : IKNmDlictWCF
    {
        private static readonly Dictionary<string, List<object>> proveedores = new Dictionary<string, List<object>>();
        private static readonly Dictionary<string, object> parametros = new Dictionary<string, object>();
        private static readonly object bloqueo = new object();

        #region Host
        /// <summary>
        /// Metodo : Main, argumentos: direccion (host:puerto) y nombre del gerente. Corre hasta que lo detienen.
        /// </summary>
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine("Uso: KNmDlictWCF.exe <direccion:puerto> <gerente>");
                return 1;
            }
            ServiceHost host = Abrir(args[0], args[1]);
            Console.WriteLine("Escuchando en " + host.Description.Endpoints[0].Address);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        /// <summary>
        /// Metodo : Abrir, hospeda el servicio en net.tcp://{direccion}/{gerente}.
        /// </summary>
        public static ServiceHost Abrir(string direccion, string gerente)
        {
            ServiceHost host = new ServiceHost(typeof(ServidorKNmDlict));
            ServiceEndpoint endpoint = host.AddServiceEndpoint(typeof(IKNmDlictWCF), new NetTcpBinding(SecurityMode.None),
                "net.tcp://" + direccion + "/" + gerente);
            KnownTypesOperationBehavior.Aplicar(endpoint.Contract);
            host.Open();
            return host;
        }

        private static void Registrar(string operacion, params object[] datos)
        {
            Console.WriteLine(operacion + "(" + string.Join(", ", datos.Select(Texto)) + ")");
        }

        private static string Texto(object valor)
        {
            if (valor == null) { return "null"; }
            object[] matriz = valor as object[];
            if (matriz != null) { return "[" + string.Join(", ", matriz.Select(Texto)) + "]"; }
            return valor.ToString();
        }

        private static string Primero(object[] datos)
        {
            return datos != null && datos.Length > 0 ? Convert.ToString(datos[0]) : null;
        }

        /// <summary>
        /// Filas del proveedor; un proveedor desconocido es una falla que lo nombra.
        /// </summary>
        private static List<object> Proveedor(string ProviderName)
        {
            List<object> filas;
            if (!proveedores.TryGetValue(ProviderName ?? "", out filas))
                throw new FaultException("Proveedor desconocido: " + ProviderName);
            return filas;
        }
        #endregion

        #region Metodos AS
        public object AS_ApplyUpdates(string ProviderName, object Delta, int MaxErrors, out int ErrorCount, ref object OwnerData)
        {
            Registrar("AS_ApplyUpdates", ProviderName, Delta, MaxErrors, OwnerData);
            lock (bloqueo)
            {
                if (!proveedores.ContainsKey(ProviderName)) { proveedores[ProviderName] = new List<object>(); }
                object[] filas = Delta as object[];
                proveedores[ProviderName].AddRange(filas ?? new object[] { Delta });
            }
            ErrorCount = 0;
            return null;
        }

        public object AS_GetRecords(string ProviderName, int Count, out int RecsOut, int Options, string CommandText, ref object[] Params, ref object OwnerData)
        {
            Registrar("AS_GetRecords", ProviderName, Count, Options, CommandText, Params, OwnerData);
            lock (bloqueo)
            {
                List<object> filas = Proveedor(ProviderName);
                parametros[ProviderName] = Params;
                object[] rta = (Count < 0 ? filas : filas.Take(Count)).ToArray();
                RecsOut = rta.Length;
                return rta;
            }
        }

        public object AS_DataRequest(string ProviderName, object[] Data)
        {
            Registrar("AS_DataRequest", ProviderName, Data);
            lock (bloqueo) { Proveedor(ProviderName); }
            return Data;
        }

        public object AS_GetProviderNames()
        {
            Registrar("AS_GetProviderNames");
            lock (bloqueo) { return proveedores.Keys.OrderBy(n => n, StringComparer.Ordinal).ToArray<object>(); }
        }

        public object AS_GetParams(string ProviderName, ref object OwnerData)
        {
            Registrar("AS_GetParams", ProviderName, OwnerData);
            lock (bloqueo)
            {
                Proveedor(ProviderName);
                object rta;
                parametros.TryGetValue(ProviderName, out rta);
                return rta;
            }
        }

        public object AS_RowRequest(string ProviderName, object Row, int RequestType, ref object OwnerData)
        {
            Registrar("AS_RowRequest", ProviderName, Row, RequestType, OwnerData);
            lock (bloqueo) { return Proveedor(ProviderName)[Convert.ToInt32(Row)]; }
        }

        public void AS_Execute(string ProviderName, string CommandText, ref object Params, ref object OwnerData)
        {
            Registrar("AS_Execute", ProviderName, CommandText, Params, OwnerData);
            lock (bloqueo) { Proveedor(ProviderName); }
        }
        #endregion

        #region External Services
        public int ProgramLogin(object[] pDataIN, out object[] pDataOUT, out string pStError)
        {
            Registrar("ProgramLogin", (object)pDataIN);
            string usuario = Primero(pDataIN);
            pDataOUT = null;
            pStError = "";
            if (string.IsNullOrEmpty(usuario))
            {
                pStError = "Falta el usuario";
                return 1;
            }
            pDataOUT = new object[] { usuario };
            return 0;
        }

        public int Generic(object[] pDataIN, out object[] pDataOUT)
        {
            Registrar("Generic", (object)pDataIN);
            pDataOUT = pDataIN;
            return pDataIN.Length;
        }

        public DateTime BuscarFechaServidor()
        {
            Registrar("BuscarFechaServidor");
            return DateTime.Now;
        }

        public void ActualizarSalidas(string pStCodProg)
        {
            Registrar("ActualizarSalidas", pStCodProg);
        }

        public void BuscarPathProgramaArreglo(object[] pArrPrograma, string pStParams, string pStTipUsua, string pStCodUsua, out object[] pDataOUT)
        {
            Registrar("BuscarPathProgramaArreglo", pArrPrograma, pStParams, pStTipUsua, pStCodUsua);
            pDataOUT = pArrPrograma.Select(p => (object)(p + ".exe " + pStParams).Trim()).ToArray();
        }

        public int GenerarRMT(object[] pDataIN)
        {
            Registrar("GenerarRMT", (object)pDataIN);
            return pDataIN.Length;
        }

        public void AsignaEmpresa(object[] pDataIN)
        {
            Registrar("AsignaEmpresa", (object)pDataIN);
        }

        public int EjecutarSQL(object[] pDataIN, out object[] pDataOUT, out string pStError)
        {
            Registrar("EjecutarSQL", (object)pDataIN);
            pDataOUT = null;
            pStError = "";
            if (string.IsNullOrEmpty(Primero(pDataIN)))
            {
                pStError = "La sentencia SQL esta vacia";
                return 1;
            }
            pDataOUT = pDataIN;
            return 0;
        }
        #endregion
    }
}
