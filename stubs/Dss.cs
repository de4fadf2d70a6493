/*
 * Stand-in for the DSS/CCR runtime, the host that no registry serves: only what the library, its
 * example and tests use. Ports queue what is posted and hand it back in order; nothing routes.
 */
using System.Collections.Generic;
using Microsoft.Ccr.Core;
using Microsoft.Dss.ServiceModel.Dssp;
using W3C.Soap;

namespace Microsoft.Ccr.Core
{
    /// <summary>A port set that the runtime can route to</summary>
    public interface IPortSet;

    /// <summary>A queue of messages of one type</summary>
    public class Port<T>
    {
        private readonly Queue<T> items = new Queue<T>();

        /// <summary>Queues a message</summary>
        public void Post(T item)
        {
            items.Enqueue(item);
        }

        /// <summary>Takes the oldest message off the port, or default when it is empty</summary>
        public T Test()
        {
            items.TryDequeue(out T item);
            return item;
        }
    }

    /// <summary>Two ports, one for each message type</summary>
    public class PortSet<T0, T1> : IPortSet
    {
        /// <summary>The ports of the first and second type</summary>
        public readonly Port<T0> P0 = new Port<T0>();
        public readonly Port<T1> P1 = new Port<T1>();
    }
}

namespace Microsoft.Dss.Core
{
    /// <summary>An operations port registered under a contract, field name and suffix</summary>
    public record DssOperationsPortMetadata(IPortSet PortSet, string Contract, string FieldName, string Suffix);

    /// <summary>A service's operations ports, as registered with the runtime</summary>
    public class DssCombinedOperationsPort
    {
        /// <summary>The registered operations ports</summary>
        public readonly List<DssOperationsPortMetadata> OperationPorts = new List<DssOperationsPortMetadata>();

        /// <summary>Registers the operations ports</summary>
        protected void Initialize(params DssOperationsPortMetadata[] metadata)
        {
            OperationPorts.AddRange(metadata);
        }
    }
}

namespace Microsoft.Dss.ServiceModel.Dssp
{
    /// <summary>A service to create: its contract, address and partners</summary>
    public record ServiceInfoType(string Contract, string Service)
    {
        /// <summary>The service's partners</summary>
        public List<PartnerType> PartnerList { get; set; }
    }

    /// <summary>A partner of a service, by its address</summary>
    public class PartnerType
    {
        /// <summary>The partner's service address</summary>
        public string Service { get; set; }
    }

    /// <summary>The answer to a Create: the service that was created</summary>
    public record CreateResponse(string Contract, string Service) : ServiceInfoType(Contract, Service);

    /// <summary>The port where a response of type T or a Fault arrives</summary>
    public class DsspResponsePort<T> : PortSet<T, Fault>;

    /// <summary>The lookup that every service answers</summary>
    public class DsspDefaultLookup;

    /// <summary>The drop that every service answers</summary>
    public class DsspDefaultDrop;
}

namespace Microsoft.Dss.Services.Constructor
{
    /// <summary>Asks the constructor to create a service and says where to answer</summary>
    public record Create(ServiceInfoType Body, DsspResponsePort<CreateResponse> ResponsePort);

    /// <summary>The runtime's constructor port</summary>
    public class ConstructorPort : Port<Create>;
}

namespace W3C.Soap
{
    /// <summary>A failed request</summary>
    public class Fault;
}

namespace Microsoft.Dss.Core.Attributes { }
namespace Microsoft.Dss.Core.Constructs { }
namespace Microsoft.Dss.Core.DsspHttp { }
namespace Microsoft.Dss.ServiceModel.Dssp.Constructs { }
namespace Microsoft.Dss.Services.SubscriptionManager { }
