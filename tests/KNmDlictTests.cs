/*
 * Runs xUnit tests of the KNmDlict client against the in-memory ServidorKNmDlict, hosted in this
 * same process over net.tcp on loopback. Servidor is the class fixture: it opens one host on a
 * free port for all tests in the class and closes it at the end. Each test gets its own KNmDlict,
 * connected and logged in by the constructor and disposed after the test. The server's providers
 * are static and shared by every test, so each test loads rows under its own provider name. Cargar
 * and Leer wrap AS_ApplyUpdates and AS_GetRecords and also assert the values the client hands
 * back.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.ServiceModel;
using KNmDlictBD;
using KNmDlictWCF;
using Xunit;

namespace KNmDlictBD.Tests
{
    /// <summary>
    /// Servidor sustituto hospedado en loopback, en un puerto libre, para todas las pruebas de la clase.
    /// </summary>
    public class Servidor : IDisposable
    {
        /// <summary>
        /// The address is built in the field initializer, so it already exists when the constructor
        /// body opens the host on it.
        /// </summary>
        public readonly string Direccion = "127.0.0.1:" + PuertoLibre();
        public ServiceHost Host;

        public Servidor() { Host = ServidorKNmDlict.Abrir(Direccion, "Gerente"); }

        public static int PuertoLibre()
        {
            // Port 0 lets the operating system choose a free port. The listener is stopped at once
            // so the service host can bind that port.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int puerto = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return puerto;
        }

        /// <summary>
        /// KNmDlict conectado con Set_Appserver e ingresado con ProgramLogin, como lo hace el cliente.
        /// </summary>
        public KNmDlict Conectar()
        {
            KNmDlict dll = new KNmDlict();
            dll.Set_Appserver("Gerente", Direccion);
            object datos;
            string error;
            // The stub's ProgramLogin returns 0 and echoes only the first input element, so datos
            // must be { "ana" }.
            Assert.Equal(0, dll.ProgramLogin(new object[] { "ana", "clave" }, out datos, out error));
            Assert.Equal(new object[] { "ana" }, (object[])datos);
            return dll;
        }

        public void Dispose() { Host.Close(); }
    }

    public class KNmDlictTests : IClassFixture<Servidor>, IDisposable
    {
        private readonly Servidor servidor;
        private readonly KNmDlict dll;
        /// <summary>
        /// The same OwnerData value is used for every call in a test, and the Execute test expects
        /// "od" to come back unchanged.
        /// </summary>
        private object ownerData = "od";

        public KNmDlictTests(Servidor servidor)
        {
            this.servidor = servidor;
            dll = servidor.Conectar();
        }

        public void Dispose() { dll.Dispose(); }

        private void Cargar(string proveedor, params object[] filas)
        {
            int errores;
            // The stub returns null here, but the test expects the client to hand back
            // DBNull.Value with an error count of 0.
            Assert.Equal(DBNull.Value, dll.AS_ApplyUpdates(proveedor, filas, 0, out errores, ref ownerData));
            Assert.Equal(0, errores);
        }

        private object[] Leer(string proveedor, int cuantos, ref object parametros, out int filas)
        {
            object rta = dll.AS_GetRecords(proveedor, cuantos, out filas, 0, null, ref parametros, ref ownerData);
            // Whatever Params held before the call, the test expects the client to leave "" in it
            // afterwards.
            Assert.Equal("", parametros);
            return (object[])rta;
        }

        #region Llamados del cliente
        [Fact]
        public void Ingreso_rechazado_devuelve_1_con_el_texto()
        {
            KNmDlict otro = new KNmDlict();
            otro.Set_Appserver("Gerente", servidor.Direccion);
            object datos;
            string error;
            Assert.Equal(1, otro.ProgramLogin(new object[] { "", "clave" }, out datos, out error));
            Assert.Equal("Falta el usuario", error);
            otro.Dispose();
        }

        [Fact]
        public void Generic_devuelve_lo_enviado_y_DBNull_es_vacio()
        {
            object salida;
            Assert.Equal(2, dll.Generic(new object[] { 7, "x" }, out salida));
            Assert.Equal(new object[] { 7, "x" }, (object[])salida);
            // The stub returns pDataIN.Length, so a result of 1 and an output of { "" } mean
            // DBNull was sent as a one-element array holding "".
            Assert.Equal(1, dll.Generic(DBNull.Value, out salida));
            Assert.Equal(new object[] { "" }, (object[])salida);
        }

        [Fact]
        public void BuscarFechaServidor_devuelve_la_fecha_del_servidor()
        {
            // Host and test share one clock, so a one-minute window on each side is enough.
            Assert.InRange(dll.BuscarFechaServidor(), DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
        }

        [Fact]
        public void ActualizarSalidas_llega_al_servidor()
        {
            // This test has no assert and passes if the call completes without throwing.
            dll.ActualizarSalidas("KNM001");
        }

        [Fact]
        public void AsignaEmpresa_llega_al_servidor()
        {
            dll.AsignaEmpresa(new object[] { 1, "Empresa" });
        }

        [Fact]
        public void BuscarPathProgramaArreglo_devuelve_una_ruta_por_programa()
        {
            object salida;
            dll.BuscarPathProgramaArreglo(new object[] { "nomina", "contab" }, "-p", "A", "ana", out salida);
            // The stub builds each path as program + ".exe " + params and trims it, for example
            // "nomina" gives "nomina.exe -p".
            Assert.Equal(new object[] { "nomina.exe -p", "contab.exe -p" }, (object[])salida);
        }

        [Fact]
        public void GenerarRMT_cuenta_las_formas()
        {
            Assert.Equal(3, dll.GenerarRMT(new object[] { "F1", "F2", "F3" }));
        }

        [Fact]
        public void EjecutarSQL_devuelve_la_sentencia_y_sus_argumentos()
        {
            object salida;
            string error;
            Assert.Equal(0, dll.EjecutarSQL(new object[] { "SELECT 1", 5 }, out salida, out error));
            Assert.Equal(new object[] { "SELECT 1", 5 }, (object[])salida);
        }

        [Fact]
        public void ApplyUpdates_devuelve_DBNull_y_GetRecords_las_filas()
        {
            Cargar("Registros", new object[] { 1, "Ana" }, new object[] { 2, "Luis" });
            int filas;
            object parametros = DBNull.Value;
            // A Count of -1 makes the stub return every row, so both loaded rows come back and
            // filas is 2.
            Assert.Equal(new object[] { new object[] { 1, "Ana" }, new object[] { 2, "Luis" } }, Leer("Registros", -1, ref parametros, out filas));
            Assert.Equal(2, filas);
        }

        [Fact]
        public void GetRecords_con_Params_cadena_y_arreglo_y_GetParams_los_devuelve()
        {
            Cargar("Parametros", "a", "b");
            int filas;
            object parametros = "p1";
            // A Count of 1 takes only the first row, "a".
            Assert.Equal(new object[] { "a" }, Leer("Parametros", 1, ref parametros, out filas));
            Assert.Equal(1, filas);
            // The stub stores Params exactly as it receives them, so this checks that the client
            // sent the string "p1" as { "p1" }.
            Assert.Equal(new object[] { "p1" }, dll.AS_GetParams("Parametros", ref ownerData));

            parametros = new object[] { "p1", 2 };
            // Count 0 returns no rows; this call is made only to replace the stored Params.
            Leer("Parametros", 0, ref parametros, out filas);
            Assert.Equal(new object[] { "p1", 2 }, dll.AS_GetParams("Parametros", ref ownerData));
        }

        [Fact]
        public void DataRequest_devuelve_lo_enviado_y_DBNull_es_vacio()
        {
            // A row is loaded first because the stub's AS_DataRequest throws for a provider it
            // does not know.
            Cargar("Peticiones", "fila");
            Assert.Equal(new object[] { "a", 1 }, dll.AS_DataRequest("Peticiones", new object[] { "a", 1 }));
            Assert.Equal(new object[] { "" }, dll.AS_DataRequest("Peticiones", DBNull.Value));
        }

        [Fact]
        public void GetProviderNames_lista_el_proveedor()
        {
            Cargar("Nombres", "fila");
            // Contains is used instead of an exact list because other tests add their own
            // providers to the shared dictionary.
            Assert.Contains("Nombres", (object[])dll.AS_GetProviderNames());
        }

        [Fact]
        public void RowRequest_devuelve_la_fila_pedida()
        {
            Cargar("Filas", "cero", "uno");
            // Rows are indexed from zero, so row 1 is "uno".
            Assert.Equal("uno", dll.AS_RowRequest("Filas", 1, 0, ref ownerData));
        }

        [Fact]
        public void Execute_devuelve_Params_y_OwnerData()
        {
            Cargar("Comandos", "fila");
            object parametros = new object[] { "p", 3 };
            dll.AS_Execute("Comandos", "<sql/>", ref parametros, ref ownerData);
            // The stub does not change Params, so the client is expected to write back the same
            // values it sent.
            Assert.Equal(new object[] { "p", 3 }, parametros);
            Assert.Equal("od", ownerData);
        }

        [Fact]
        public void Dispose_cierra_la_conexion()
        {
            // The class's Dispose calls Dispose a second time after this test, so the test also
            // relies on a repeated Dispose not throwing.
            dll.Dispose();
            Assert.Throws<COMException>(() => dll.BuscarFechaServidor());
        }
        #endregion

        #region Reglas y errores
        [Fact]
        public void Falla_del_servidor_llega_como_COMException_con_su_mensaje()
        {
            int filas;
            object parametros = DBNull.Value;
            COMException ex = Assert.Throws<COMException>(() => dll.AS_GetRecords("NoExiste", -1, out filas, 0, "", ref parametros, ref ownerData));
            // The text comes from the FaultException thrown by the stub's Proveedor, which the
            // client is expected to carry into the COMException message.
            Assert.Contains("Proveedor desconocido: NoExiste", ex.Message);
        }

        [Fact]
        public void Conexion_perdida_ingresa_de_nuevo_y_reintenta()
        {
            // A separate server is used so that closing its host does not drop the shared
            // fixture's connection.
            Servidor propio = new Servidor();
            KNmDlict otro = propio.Conectar();
            int errores, filas;
            object parametros = DBNull.Value;
            otro.AS_ApplyUpdates("Reintento", new object[] { "r" }, 0, out errores, ref ownerData);

            propio.Host.Close();
            // Reopening the host on the same address leaves the client's channel dead. The rows
            // stored under "Reintento" survive because the providers dictionary is static.
            propio.Host = ServidorKNmDlict.Abrir(propio.Direccion, "Gerente");

            System.IO.TextWriter consola = Console.Out;
            System.IO.StringWriter registro = new System.IO.StringWriter();
            // The host runs in this process and logs every call to the console, so capturing the
            // console shows which calls the retry made.
            Console.SetOut(registro);
            try
            {
                Assert.Equal(new object[] { "r" }, otro.AS_GetRecords("Reintento", -1, out filas, 0, "", ref parametros, ref ownerData));
            }
            finally { Console.SetOut(consola); }
            // The stub formats the login array as "[ana, clave]". Finding it in the log shows that
            // the client logged in again with its saved credentials before retrying AS_GetRecords.
            Assert.Contains("ProgramLogin([ana, clave])", registro.ToString());
            otro.Dispose();
            propio.Dispose();
        }
        #endregion
    }
}
