using System;
using System.Runtime.InteropServices;
using System.ServiceModel;
using KactusDiscovery;
using KNmDlictBD.ServiceReference;

namespace KNmDlictBD
{
    #region Interface Documentation
    /// <summary>
    /// Interface De: IKNmDlict
    /// Descripcion: esta clase es una interfaz para el intercambio de informacion, 
    ///              en esta clase encontramos los atributos que se necesitan 
    ///              para poder hacer una conexion externa.
    /// Fecha : 07 / 04 / 2012
    /// </summary>
    #endregion
    [Guid("1A6791FD-282D-4AA1-B60B-7291A64B5E14")]
    [ComVisible(true)]
    public interface IKNmDlict
    {
        void Set_Appserver(string pStGerente, string pStDireccion);
        // metodos 
        int ProgramLogin(object p_data_in, out object p_data_out, out string p_txtError);
        int Generic(object pDataIN, out object pDataOUT);
        DateTime BuscarFechaServidor();
        void ActualizarSalidas(string pStCodProg);
        void BuscarPathProgramaArreglo(object pArrPrograma, string pStParams, string pStTipUsua, string pStCodUsua, out object pDataOUT);
        int GenerarRMT(object pDataIN);
        void AsignaEmpresa(object pDataIN);
        int EjecutarSQL(object pDataIN, out object pDataOUT, out string pStError);
    }


    #region Class Documentation
    /// <summary>
    /// Class De: KNmDlict
    /// Descripcion: esta clase es para el intercambio de informacion, 
    ///              en esta clase encontramos los metodos que se necesitan 
    ///              para poder hacer una conexion externa.
    /// Fecha : 17/11/2011
    /// </summary>
    /// 
    /// <summary>
    /// Metodo Set_appserver       : Nos ayuda a enviar los datos de la cadena de conexion.
    /// Metodo AS_ApplyUpdate      : Nos ayuda a enviar los datos en el formato.
    /// Metodo AS_GetRecords 
    /// Metodo AS_DataRequest      : Nos ayuda a enviar las peticiones para que puedan retornar al cliente.
    /// Metodo AS_GetProviderNames : Nos ayuda a contener los nombre que se van a enviar.
    /// Metodo AS_RowRequest       : Nos ayuda a saber cual es el tipo de peticiones que se van a enviar al cliente.
    /// Metodo AS_Execute          : Nos ayuda a enviar el nombre de la conexion y a efectuar los cambios en esta conexion.
    /// </summary>
    #endregion

    [Guid("7EACC0EE-DEB4-4856-B2A3-EC69F4CA24AD")]
    [ClassInterface(ClassInterfaceType.AutoDual), ComVisible(true), ProgId("KNmDlictBD.KNmDlict")]
  
    public class KNmDlict : IKNmDlict, Midas.IAppServer, IDisposable
    {
        
        /// <summary>
        /// Detalles de documentacion : la documentacion del codigo de este metodo fue realizada en la Clase con Nº KI0201_cls, 
        ///       revisar este documento para verificar esta documentacion al detalle.
        ///       
        /// <com id="com">
        ///   Variable referente al objeto de conexion de tipo interface Wcf creado en IKNmDlictWCF, este es el objeto que ayuda a la conexion
        ///  de la intercambio de informacion de los metodos de esta clase.
        /// </com>
        /// 
        /// <string name="pStGerente"> 
        ///   Nombre Gerente del servidor, este es un valor que permite administrar las conexiones que generaremos.
        /// </string>
        /// 
        /// <string name="pStDireccion" > 
        /// Direccion IP del servidor, este es un valor que permite administrar las conexiones que generaremos.
        /// </string>
        /// 
        /// <string name="ProviderName">
        ///  Nombre del proveedor, si son varios ProviderName deben estar concatenados con una coma (,).
        /// </string>
        /// 
        /// <object name="Params">
        /// El campo Params puede tomar 3 posibilidades:
        /// "DBNull" -> Cuando está vacío 
        /// String -> Cuando contiene un argumento de proveedor 
        /// Arreglo de Objetos -> Cuando son dos o más los proveedores
        /// </object>
        /// 
        /// 
        /// <object name="OwnerData"> Datos personalizados en formato Variant (Opcional) </object>
        /// <int name="Count"> Numero de filas enviadas </int>
        /// <int name="RecsOut">  Numero de filas resueltas </int>
        /// <int name="Options">  Indica la forma en que se resuelve la consulta </int>
        /// <string name="CommandText">
        ///   Lo mismo que ProviderName pero para uso en llamados a varios Providers en un recordreader.
        /// </string>
        /// <int name="MaxErrors"> Cantidad máxima aceptada por el componente para aplicar la actualización </int>
        /// <object name="Delta"> Registros a actualizar </object>
        /// <int name="ErrorCount"> Cantidad de registros no actualizados </int>
        /// <object name="data">  Array que contiene 2 o mas campos, el primer campo es un adentencia SQL y los otros de la posiciones subsiguientes son argumentos del Provider.</object>
        /// <int name="Row"> Referencia al dataset que contiene los datos para la petición </int>
        /// <int name="RequestType"> Acción a ejecutar </int>
        /// <string name="CommandText"> LLamado en formato XML que trae la instrucción SQL y el Provider </string>

        private KNmDlictBD.ServiceReference.IKNmDlictWCF com;
        private object g_data_in;
        private object g_data_out;
        private string g_Txterror;
        private string g_Gerente;
        private string g_Direccion;
        private string Message = "El tiempo de inactividad ha sido superado, por favor ingrese nuevamente";

        public KNmDlict()
        { }


        private void InicializaServer()
        {
            Set_Appserver(g_Gerente, g_Direccion);
            if (ProgramLogin(g_data_in, out g_data_out, out g_Txterror) == 1)
                throw new COMException(g_Txterror);
        }


        #region server Methods


        #region AS_ApplyUpdates 
        /// <summary>
        /// Metodo : AS_ApplyUpdates
        /// </summary>
        public object AS_ApplyUpdates(string ProviderName, object Delta, int MaxErrors, out int ErrorCount, ref object OwnerData)
        {
            object rta;
            try
            {
                rta = com.AS_ApplyUpdates(ProviderName, Delta, MaxErrors, out ErrorCount, ref OwnerData);
                if (rta == null) { return DBNull.Value; }
                return rta;
            }
            catch (FaultException aux) //Si hay un error en la ejecución del servicio
            {
                throw new COMException(aux.Message);
            }
            catch (CommunicationException ex1) //Si hay pérdida en la conexión del protocolo, ingresamos de nuevo, se reinstala el servicio.
            {
                InicializaServer();
                rta = com.AS_ApplyUpdates(ProviderName, Delta, MaxErrors, out ErrorCount, ref OwnerData);
                if (rta == null) { return DBNull.Value; }
                return rta;
            }
            catch (TimeoutException ex2) //Si hay TimeOut, ingresamos de nuevo, se reinstala el servicio.
            {
                InicializaServer();
                rta = com.AS_ApplyUpdates(ProviderName, Delta, MaxErrors, out ErrorCount, ref OwnerData);
                if (rta == null) { return DBNull.Value; }
                return rta;
            }
            catch (Exception ex) //Cualquier otra excepción la tomamos como error crítico y la pasamos a la clase contenedora como tipo COMException.
            {
                throw new COMException(ex.GetType().FullName + ex.Message);
            }

        }
        #endregion

        #region AS_GetRecords
        /// <summary>
        /// Metodo : AS_GetRecords
        /// </summary>
        public object AS_GetRecords(string ProviderName, int Count, out int RecsOut, int Options, string CommandText, ref object Params, ref object OwnerData)
        {
            if (CommandText == null) { CommandText = ""; }
            if (Params is DBNull) { Params = ""; }
            //No aceptamos Params tipo NULL, se las pasamos a tipo ""
            object[] matriz;

            if (Params is object[] & !(Params is DBNull)) { matriz = (object[])Params; } //si nos llega un objeto tipo Matriz desde el cliente realizamos la conversión de tipo a tipo.
            else { matriz = new object[1]; matriz[0] = Params; } //si no lo que nos llega es un objeto le armamos una matriz.


            object rta;
            try
            {
                rta = com.AS_GetRecords(ProviderName, Count, out RecsOut, Options, CommandText, ref matriz, ref OwnerData);
                Params = "";
                return rta;
            }
            catch (FaultException ex) //Si hay un error en la ejecución del servicio
            {
                throw new COMException(ex.Message);
            }
            catch (CommunicationException ex1) //Si hay pérdida en la conexión del protocolo, ingresamos de nuevo, se reinstala el servicio.
            {
                InicializaServer();
                rta = com.AS_GetRecords(ProviderName, Count, out RecsOut, Options, CommandText, ref matriz, ref OwnerData);
                Params = "";
                return rta;
            }
            catch (TimeoutException ex2) //Si hay TimeOut, ingresamos de nuevo, se reinstala el servicio.
            {
                InicializaServer();
                rta = com.AS_GetRecords(ProviderName, Count, out RecsOut, Options, CommandText, ref matriz, ref OwnerData);
                Params = "";
                return rta;
            }
            catch (Exception ex) //Cualquier otra excepción la tomamos como error crítico y la pasamos a la clase contenedora como tipo COMException.
            {
                throw new COMException(ex.GetType().FullName + ex.Message);
            }
        }
        #endregion

        #region AS_DataRequest
        /// <summary>
        /// Metodo : AS_DataRequest
        /// </summary>
        public object AS_DataRequest(string ProviderName, object Data)
        {
            object[] matriz;
            if (!(Data is DBNull)) { matriz = (object[])Data; } //si data tiene info hace la conversión
            else { matriz = new object[1]; matriz[0] = ""; } //si Data esta lleno de nada arma matriz tipo vacia
            try
            {
                return com.AS_DataRequest(ProviderName, matriz);
            }
            catch (FaultException ex) //Si hay un error en la ejecución del servicio
            {
                throw new COMException(ex.Message);
            }
            catch (CommunicationException ex1) //Si hay pérdida en la conexión del protocolo, ingresamos de nuevo, se reinstala el servicio.
            {
                InicializaServer();
                return com.AS_DataRequest(ProviderName, matriz);
            }
            catch (TimeoutException ex2) //Si hay TimeOut, se informa que el tiempo de inactividad fue superado.
            {
                throw new COMException(ex2.GetType().FullName + Message);
            }
            catch (Exception ex) //Cualquier otra excepción la tomamos como error crítico y la pasamos a la clase contenedora como tipo COMException.
            {
                throw new COMException(ex.GetType().FullName + ex.Message);
            }
        }
        #endregion

        #region AS_GetProviderNames
        /// <summary>
        /// Metodo : AS_GetProviderNames
        /// </summary>
        public object AS_GetProviderNames()
        {
            try
            {
                return com.AS_GetProviderNames();
            }
            catch (FaultException ex) //Si hay un error en la ejecución del servicio
            {
                throw new COMException(ex.Message);
            }
            catch (CommunicationException ex1) //Si hay pérdida en la conexión del protocolo, ingresamos de nuevo, se reinstala el servicio.
            {
                InicializaServer();
                return com.AS_GetProviderNames();
            }
            catch (TimeoutException ex2) //Si hay TimeOut, se informa que el tiempo de inactividad fue superado.
            {
                throw new COMException(ex2.GetType().FullName + Message);
            }
            catch (Exception ex) //Cualquier otra excepción la tomamos como error crítico y la pasamos a la clase contenedora como tipo COMException.
            {
                throw new COMException(ex.GetType().FullName + ex.Message);
            }
        }
        #endregion

        #region AS_GetParams
        /// <summary>
        /// Metodo : AS_GetParams
        /// </summary>
        public object AS_GetParams(string ProviderName, ref object OwnerData)
        {
            try
            {
                return com.AS_GetParams(ProviderName, ref OwnerData);
            }
            catch (FaultException ex) //Si hay un error en la ejecución del servicio
            {
                throw new COMException(ex.Message);
            }
            catch (CommunicationException ex1) //Si hay pérdida en la conexión del protocolo, ingresamos de nuevo, se reinstala el servicio.
            {
                InicializaServer();
                return com.AS_GetParams(ProviderName, ref OwnerData);
            }
            catch (TimeoutException ex2) //Si hay TimeOut, se informa que el tiempo de inactividad fue superado.
            {
                throw new COMException(ex2.GetType().FullName + Message);
            }
            catch (Exception ex) //Cualquier otra excepción la tomamos como error crítico y la pasamos a la clase contenedora como tipo COMException.
            {
                throw new COMException(ex.GetType().FullName + ex.Message);
            }
        }
        #endregion

        #region AS_RowRequest
        /// <summary>
        /// Metodo : AS_RowRequest
        /// </summary>
        public object AS_RowRequest(string ProviderName, object Row, int RequestType, ref object OwnerData)
        {
            try
            {
                return com.AS_RowRequest(ProviderName, Row, RequestType, ref OwnerData);
            }
            catch (FaultException ex) //Si hay un error en la ejecución del servicio
            {
                throw new COMException(ex.Message);
            }
            catch (CommunicationException ex1) //Si hay pérdida en la conexión del protocolo, ingresamos de nuevo, se reinstala el servicio.
            {
                InicializaServer();
                return com.AS_RowRequest(ProviderName, Row, RequestType, ref OwnerData);
            }
            catch (TimeoutException ex2) //Si hay TimeOut, se informa que el tiempo de inactividad fue superado.
            {
                throw new COMException(ex2.GetType().FullName + Message);
            }
            catch (Exception ex) //Cualquier otra excepción la tomamos como error crítico y la pasamos a la clase contenedora como tipo COMException.
            {
                throw new COMException(ex.GetType().FullName + ex.Message);
            }
        }
        #endregion

        #region AS_Execute
        /// <summary>
        /// Metodo : AS_Execute
        /// </summary>
        public void AS_Execute(string ProviderName, string CommandText, ref object Params, ref object OwnerData)
        {
            try
            {
                com.AS_Execute(ProviderName, CommandText, ref Params, ref OwnerData);
            }
            catch (FaultException ex) //Si hay un error en la ejecución del servicio
            {
                throw new COMException(ex.Message);
            }
            catch (CommunicationException ex1) //Si hay pérdida en la conexión del protocolo, se pasa el error como COMException.
            {
                throw new COMException(ex1.Message);
            }
            catch (TimeoutException ex2) //Si hay TimeOut, se informa que el tiempo de inactividad fue superado.
            {
                throw new COMException(ex2.GetType().FullName + Message);
            }
            catch (Exception ex) //Cualquier otra excepción la tomamos como error crítico y la pasamos a la clase contenedora como tipo COMException.
            {
                throw new COMException(ex.GetType().FullName + ex.Message);
            }

        }
        #endregion
        #endregion
        #region Global functions

        /// <summary>
        /// Metodo : Set_Appserver
        /// </summary>
        public void Set_Appserver(string pStGerente, string pStDireccion)
        {
            g_Gerente = pStGerente;
            g_Direccion = pStDireccion;
            if (com != null) ((ICommunicationObject)com).Abort(); //Se libera el canal anterior antes de crear el nuevo.
            com = new ServiceWrapper<KNmDlictBD.ServiceReference.IKNmDlictWCF>(pStGerente, pStDireccion).Channel;
            ((ICommunicationObject)com).Faulted += OnChannelFaulted;
        }




        /// <summary>
        /// Metodo : ProgramLogin
        /// </summary>
        public int ProgramLogin(object p_data_in, out object p_data_out, out string p_txtError)
        {
            try
            {

                g_data_in = p_data_in;
                object[] inElements = (object[])p_data_in;
                object[] pDataOUT;
                int programLogin = com.ProgramLogin(inElements, out pDataOUT, out p_txtError);
                p_data_out = pDataOUT;
                return programLogin;
            }
            catch (FaultException aux) //Si hay un error en la ejecución del servicio
            {
                throw new COMException(aux.Message);
            }
            catch (CommunicationException ex1) //Si hay pérdida en la conexión del protocolo, devolvemos error (1) con su mensaje.
            {
                p_data_out = 0;
                p_txtError = ex1.Message;
                return 1;
            }
            catch (TimeoutException ex2) //Si hay TimeOut, devolvemos error (1) con su mensaje.
            {
                p_data_out = 0;
                p_txtError = ex2.Message;
                return 1;
            }
            catch (Exception ex) //Cualquier otra excepción la tomamos como error crítico y la pasamos a la clase contenedora como tipo COMException.
            {
                throw new COMException(ex.Message);
            }

        }

        /// <summary>
        /// Metodo : Generic
        /// </summary>
        public int Generic(object pDataIN, out object pDataOUT)
        {
            object[] inElements;
            //No aceptamos pDataIN tipo NULL, se las pasamos a formato matriz
            if (pDataIN is DBNull) { inElements = new object[1]; inElements[0] = ""; }
            else { inElements = (object[])pDataIN; }

            try
            {
                object[] outElements;
                int generic = com.Generic(inElements, out outElements);
                pDataOUT = outElements;
                return generic;
            }
            catch (FaultException aux) //Si hay un error en la ejecución del servicio
            {
                throw new COMException(aux.Message);
            }
            catch (CommunicationException ex1) //Si hay pérdida en la conexión del protocolo, se informa que el tiempo de inactividad fue superado.
            {
                throw new COMException(ex1.GetType().FullName + Message);
            }
            catch (TimeoutException ex2) //Si hay TimeOut, se informa que el tiempo de inactividad fue superado.
            {
                throw new COMException(ex2.GetType().FullName + Message);
            }
            catch (Exception ex) //Cualquier otra excepción la tomamos como error crítico y la pasamos a la clase contenedora como tipo COMException.
            {
                throw new COMException(ex.GetType().FullName + ex.Message);
            }
        }

        /// <summary>
        /// Metodo : BuscarFechaServidor
        /// </summary>
        public DateTime BuscarFechaServidor()
        {
            try
            {
                return com.BuscarFechaServidor();
            }
            catch (FaultException ex) //Si hay un error en la ejecución del servicio
            {
                throw new COMException(ex.Message);
            }
            catch (CommunicationException ex1) //Si hay pérdida en la conexión del protocolo, se informa que el tiempo de inactividad fue superado.
            {
                throw new COMException(ex1.GetType().FullName + "  " + Message);
            }
            catch (TimeoutException ex2) //Si hay TimeOut, se informa que el tiempo de inactividad fue superado.
            {
                throw new COMException(ex2.GetType().FullName + "  " + Message);
            }
            catch (Exception ex) //Cualquier otra excepción la tomamos como error crítico y la pasamos a la clase contenedora como tipo COMException.
            {
                throw new COMException(ex.GetType().FullName + "  " + ex.Message);
            }
        }

        /// <summary>
        /// Metodo : ActualizarSalidas
        /// </summary>
        public void ActualizarSalidas(string pStCodProg)
        {
            try
            {
                com.ActualizarSalidas(pStCodProg);
            }
            catch (FaultException ex) //Si hay un error en la ejecución del servicio
            {
                throw new COMException(ex.Message);
            }
            catch (CommunicationException ex1) //Si hay pérdida en la conexión del protocolo, se informa que el tiempo de inactividad fue superado.
            {
                throw new COMException(ex1.GetType().FullName + "  " + Message);
            }
            catch (TimeoutException ex2) //Si hay TimeOut, se informa que el tiempo de inactividad fue superado.
            {
                throw new COMException(ex2.GetType().FullName + "  " + Message);
            }
            catch (Exception ex) //Cualquier otra excepción la tomamos como error crítico y la pasamos a la clase contenedora como tipo COMException.
            {
                throw new COMException(ex.GetType().FullName + "  " + ex.Message);
            }
        }

        /// <summary>
        /// Metodo : BuscarPathProgramaArreglo
        /// </summary>
        public void BuscarPathProgramaArreglo(object pArrPrograma, string pStParams, string pStTipUsua, string pStCodUsua, out object pDataOUT)
        {
            try
            {
                object[] arrPrograma = (object[])pArrPrograma;
                object[] pDataOUTaux;
                com.BuscarPathProgramaArreglo(arrPrograma, pStParams, pStTipUsua, pStCodUsua, out pDataOUTaux);
                pDataOUT = pDataOUTaux;
            }
            catch (FaultException ex) //Si hay un error en la ejecución del servicio
            {
                throw new COMException(ex.Message);
            }
            catch (CommunicationException ex1) //Si hay pérdida en la conexión del protocolo, se informa que el tiempo de inactividad fue superado.
            {
                throw new COMException(ex1.GetType().FullName + "  " + Message);
            }
            catch (TimeoutException ex2) //Si hay TimeOut, se informa que el tiempo de inactividad fue superado.
            {
                throw new COMException(ex2.GetType().FullName + "  " + Message);
            }
            catch (Exception ex) //Cualquier otra excepción la tomamos como error crítico y la pasamos a la clase contenedora como tipo COMException.
            {
                throw new COMException(ex.GetType().FullName + "  " + ex.Message);
            }
        }

        /// <summary>
        /// Metodo : GenerarRMT
        /// </summary>
        public int GenerarRMT(object pDataIN)
        {
            try
            {
                object[] arrayForms = (object[])pDataIN;
                return com.GenerarRMT(arrayForms);
            }
            catch (FaultException ex) //Si hay un error en la ejecución del servicio
            {
                throw new COMException(ex.Message);
            }
            catch (CommunicationException ex1) //Si hay pérdida en la conexión del protocolo, se informa que el tiempo de inactividad fue superado.
            {
                throw new COMException(ex1.GetType().FullName + "  " + Message);
            }
            catch (TimeoutException ex2) //Si hay TimeOut, se informa que el tiempo de inactividad fue superado.
            {
                throw new COMException(ex2.GetType().FullName + "  " + Message);
            }
            catch (Exception ex) //Cualquier otra excepción la tomamos como error crítico y la pasamos a la clase contenedora como tipo COMException.
            {
                throw new COMException(ex.GetType().FullName + "  " + ex.Message);
            }
        }

        /// <summary>
        /// Metodo : AsignaEmpresa
        /// </summary>
        public void AsignaEmpresa(object pDataIN)
        {
            try
            {
                object[] inElements = (object[])pDataIN;
                com.AsignaEmpresa(inElements);
            }
            catch (FaultException ex) //Si hay un error en la ejecución del servicio
            {
                throw new COMException(ex.Message);
            }
            catch (CommunicationException ex1) //Si hay pérdida en la conexión del protocolo, se informa que el tiempo de inactividad fue superado.
            {
                throw new COMException(ex1.GetType().FullName + "  " + Message);
            }
            catch (TimeoutException ex2) //Si hay TimeOut, se informa que el tiempo de inactividad fue superado.
            {
                throw new COMException(ex2.GetType().FullName + "  " + Message);
            }
            catch (Exception ex) //Cualquier otra excepción la tomamos como error crítico y la pasamos a la clase contenedora como tipo COMException.
            {
                throw new COMException(ex.GetType().FullName + "  " + ex.Message);
            }
        }

        /// <summary>
        /// Metodo : EjecutarSQL
        /// </summary>
        public int EjecutarSQL(object pDataIN, out object pDataOUT, out string pStError)
        {
            object[] inElements;
            object[] outElements;
            int ejecutarSQL;
            try
            {

                inElements = (object[])pDataIN;
                ejecutarSQL = com.EjecutarSQL(inElements, out outElements, out pStError);
                pDataOUT = outElements;
                return ejecutarSQL;


            }
            catch (FaultException ex) //Si hay un error en la ejecución del servicio
            {
                throw new COMException(ex.Message);
            }
            catch (CommunicationException ex1) //Si hay pérdida en la conexión del protocolo, ingresamos de nuevo, se reinstala el servicio.
            {
                InicializaServer();
                inElements = (object[])pDataIN;
                ejecutarSQL = com.EjecutarSQL(inElements, out outElements, out pStError);
                pDataOUT = outElements;
                return ejecutarSQL;
            }
            catch (TimeoutException ex2) //Si hay TimeOut, ingresamos de nuevo, se reinstala el servicio.
            {
                InicializaServer();
                inElements = (object[])pDataIN;
                ejecutarSQL = com.EjecutarSQL(inElements, out outElements, out pStError);
                pDataOUT = outElements;
                return ejecutarSQL;
            }
            catch (Exception ex) //Cualquier otra excepción la tomamos como error crítico y la pasamos a la clase contenedora como tipo COMException.
            {
                throw new COMException(ex.GetType().FullName + "  " + ex.Message);
            }
        }



        #endregion

        #region Channel Fault Managment

        /// <summary>
        /// Manejador de la falla de un canal, no realiza ninguna accion.
        /// </summary>
        private void OnChannelFaulted(object sender, EventArgs e)
        {

        }
        #endregion

        #region Dispose
        /// <summary>
        /// Metodo : Dispose
        /// </summary>
        public void Dispose()
        {
            if (com != null)
            {
                if (((IClientChannel)com).State == CommunicationState.Faulted)
                    ((IClientChannel)com).Abort();
                else
                    ((IClientChannel)com).Close();
            }
        }
        #endregion
    }

}


namespace KNmDlictBD.ServiceReference
{
    #region Interface Documentation
    /// <summary>
    /// Clase Documentada       : KNmDlictBD.ServiceReference
    /// Fecha Documentacion     : Agosto 15 de 2012
    /// Revision Documentacion  : Octubre 18 de 2012
    /// Referencia Tarea        : BID_GLOBAL_KI096 - Revision clases KN Backup
    /// Darle Doble Click Aqui para ver: -> Ruta: GLOBAL_CV/DOCUMENTACION/DLLS KN/Clases_KN_Backup/KNmDlictBD_ServiceReference_cls
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace = "http://kactus", ConfigurationName = "ServiceReference.IKNmDlictWCF", SessionMode = System.ServiceModel.SessionMode.Required)]
    #endregion

    public interface IKNmDlictWCF
    {


        #region Metodos AS
        #endregion
        #region External Services
        /// <summary>
        /// Metodo : AS_ApplyUpdates
        /// </summary>

        [System.ServiceModel.OperationContractAttribute(Action = "http://kactus/IKNmDlictWCF/AS_ApplyUpdates", ReplyAction = "http://kactus/IKNmDlictWCF/AS_ApplyUpdatesResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        object AS_ApplyUpdates(string ProviderName, object Delta, int MaxErrors, out int ErrorCount, ref object OwnerData);

        /// <summary>
        /// Metodo : AS_GetRecords
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action = "http://kactus/IKNmDlictWCF/AS_GetRecords", ReplyAction = "http://kactus/IKNmDlictWCF/AS_GetRecordsResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        object AS_GetRecords(string ProviderName, int Count, out int RecsOut, int Options, string CommandText, ref object[] Params, ref object OwnerData); 

        /// <summary>
        /// Metodo : AS_DataRequest
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action = "http://kactus/IKNmDlictWCF/AS_DataRequest", ReplyAction = "http://kactus/IKNmDlictWCF/AS_DataRequestResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        object AS_DataRequest(string ProviderName, object[] Data);

        /// <summary>
        /// Metodo : AS_GetProviderNames
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action = "http://kactus/IKNmDlictWCF/AS_GetProviderNames", ReplyAction = "http://kactus/IKNmDlictWCF/AS_GetProviderNamesResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        object AS_GetProviderNames();

        /// <summary>
        /// Metodo : AS_GetParams
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action = "http://kactus/IKNmDlictWCF/AS_GetParams", ReplyAction = "http://kactus/IKNmDlictWCF/AS_GetParamsResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        object AS_GetParams(string ProviderName, ref object OwnerData);

        /// <summary>
        /// Metodo : AS_RowRequest
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action = "http://kactus/IKNmDlictWCF/AS_RowRequest", ReplyAction = "http://kactus/IKNmDlictWCF/AS_RowRequestResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        object AS_RowRequest(string ProviderName, object Row, int RequestType, ref object OwnerData);

        /// <summary>
        /// Metodo : AS_Execute
        /// </summary>

        [System.ServiceModel.OperationContractAttribute(Action = "http://kactus/IKNmDlictWCF/AS_Execute", ReplyAction = "http://kactus/IKNmDlictWCF/AS_ExecuteResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        void AS_Execute(string ProviderName, string CommandText, ref object Params, ref object OwnerData);


        [System.ServiceModel.OperationContractAttribute(Action = "http://kactus/IKNmDlictWCF/ProgramLogin", ReplyAction = "http://kactus/IKNmDlictWCF/ProgramLoginResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        int ProgramLogin(object[] pDataIN, out object[] pDataOUT, out string pStError);

        /// <summary>
        /// Metodo : Generic
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action = "http://kactus/IKNmDlictWCF/Generic", ReplyAction = "http://kactus/IKNmDlictWCF/GenericResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        int Generic(object[] pDataIN, out object[] pDataOUT);

        /// <summary>
        /// Metodo : BuscarFechaServidor
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action = "http://kactus/IKNmDlictWCF/BuscarFechaServidor", ReplyAction = "http://kactus/IKNmDlictWCF/BuscarFechaServidorResponse")]
        System.DateTime BuscarFechaServidor();

        /// <summary>
        /// Metodo : ActualizarSalidas
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action = "http://kactus/IKNmDlictWCF/ActualizarSalidas", ReplyAction = "http://kactus/IKNmDlictWCF/ActualizarSalidasResponse")]
        void ActualizarSalidas(string pStCodProg);

        /// <summary>
        /// Metodo : BuscarPathProgramaArreglo
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action = "http://kactus/IKNmDlictWCF/BuscarPathProgramaArreglo", ReplyAction = "http://kactus/IKNmDlictWCF/BuscarPathProgramaArregloResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        void BuscarPathProgramaArreglo(object[] pArrPrograma, string pStParams, string pStTipUsua, string pStCodUsua, out object[] pDataOUT);

        /// <summary>
        /// Metodo : GenerarRMT
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action = "http://kactus/IKNmDlictWCF/GenerarRMT", ReplyAction = "http://kactus/IKNmDlictWCF/GenerarRMTResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        int GenerarRMT(object[] pDataIN);

        /// <summary>
        /// Metodo : AsignaEmpresa
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action = "http://kactus/IKNmDlictWCF/AsignaEmpresa", ReplyAction = "http://kactus/IKNmDlictWCF/AsignaEmpresaResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        void AsignaEmpresa(object[] pDataIN);

        /// <summary>
        /// Metodo : EjecutarSQL
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action = "http://kactus/IKNmDlictWCF/EjecutarSQL", ReplyAction = "http://kactus/IKNmDlictWCF/EjecutarSQLResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        int EjecutarSQL(object[] pDataIN, out object[] pDataOUT, out string pStError);
        #endregion
    }
}
