using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Description;

namespace KactusDiscovery
{
    #region Class Documentation
    /// <summary>
    /// Class De: ServiceWrapper
    /// Descripcion: abre el canal WCF hacia el gerente del servidor de aplicaciones en la direccion dada (host con :puerto opcional),
    ///              en net.tcp://{direccion}/{gerente}, con NetTcpBinding sin seguridad (da la sesion que exige el contrato).
    /// </summary>
    #endregion
    public class ServiceWrapper<T>
    {
        /// <summary>
        /// Canal creado hacia el servidor.
        /// </summary>
        public T Channel { get; private set; }

        public ServiceWrapper(string gerente, string direccion)
        {
            ChannelFactory<T> factory = new ChannelFactory<T>(new NetTcpBinding(SecurityMode.None),
                new EndpointAddress("net.tcp://" + direccion + "/" + gerente));
            KnownTypesOperationBehavior.Aplicar(factory.Endpoint.Contract);
            Channel = factory.CreateChannel();
            //Al cerrar o abortar el canal se libera tambien su fabrica.
            ((ICommunicationObject)Channel).Closed += delegate { factory.Abort(); };
        }
    }

    #region Class Documentation
    /// <summary>
    /// Class De: KnownTypesOperationBehavior
    /// Descripcion: entrega al serializador los tipos conocidos que declara cada operacion ([ServiceKnownType]),
    ///              que Mono no entrega en las operaciones sincronas (p.ej. object[] en un parametro object).
    /// </summary>
    #endregion
    public class KnownTypesOperationBehavior : DataContractSerializerOperationBehavior
    {
        private readonly List<Type> tiposConocidos;

        public KnownTypesOperationBehavior(OperationDescription operation)
            : base(operation)
        {
            tiposConocidos = operation.KnownTypes.ToList();
        }

        /// <summary>
        /// Reemplaza el comportamiento del serializador de cada operacion del contrato.
        /// </summary>
        public static void Aplicar(ContractDescription contract)
        {
            foreach (OperationDescription operation in contract.Operations)
            {
                operation.Behaviors.Remove<DataContractSerializerOperationBehavior>();
                operation.Behaviors.Add(new KnownTypesOperationBehavior(operation));
            }
        }

        public override XmlObjectSerializer CreateSerializer(Type type, string name, string ns, IList<Type> knownTypes)
        {
            return base.CreateSerializer(type, name, ns, knownTypes.Union(tiposConocidos).ToList());
        }
    }
}
