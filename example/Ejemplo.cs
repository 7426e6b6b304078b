// Ejemplo: hace la parte del cliente DataSnap, que crearia KNmDlictBD.KNmDlict por COM.
// Argumentos: direccion (host:puerto), gerente, usuario, clave.
using System;
using KNmDlictBD;

namespace Ejemplo
{
    public static class Programa
    {
        public static int Main(string[] args)
        {
            KNmDlict dll = new KNmDlict();
            // Set_Appserver takes the manager name first and the address second, so args[1] comes
            // before args[0].
            dll.Set_Appserver(args[1], args[0]);

            object datosLogin;
            string error;
            // A result of 1 means the login was rejected, and error then holds the reason.
            if (dll.ProgramLogin(new object[] { args[2], args[3] }, out datosLogin, out error) == 1)
            {
                Console.WriteLine("Error de ingreso: " + error);
                return 1;
            }
            Console.WriteLine("Fecha del servidor: " + dll.BuscarFechaServidor());

            int errores, filas;
            object ownerData = null;
            object parametros = DBNull.Value;
            // Each inner array is one row, so this call adds two rows to the "Empleados" provider.
            dll.AS_ApplyUpdates("Empleados", new object[] { new object[] { 1, "Ana" }, new object[] { 2, "Luis" } }, 0, out errores, ref ownerData);
            object registros = dll.AS_GetRecords("Empleados", -1, out filas, 0, "", ref parametros, ref ownerData);
            // The cast expects the records as an array whose rows are themselves object arrays.
            foreach (object[] fila in (object[])registros)
                Console.WriteLine("Fila: " + string.Join(", ", fila));

            dll.Dispose();
            return 0;
        }
    }
}
