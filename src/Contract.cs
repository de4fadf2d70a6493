/*
 * Builds a constructor Create request for the service named by the contract URI, posts it to the
 * runtime's constructor port, and returns the response port where the outcome arrives. The two
 * overloads differ only in whether a service address is given. Both copy any partners into the
 * request's partner list before posting. Callers must receive on the returned port to get the
 * CreateResponse or a fault.
 */
using Microsoft.Dss.Core.Attributes;
using System.ComponentModel;
using System.Collections.Generic;

using Microsoft.Dss.Core.Constructs;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.Dssp.Constructs;

using submgr = Microsoft.Dss.Services.SubscriptionManager;

using Microsoft.Dss.Services.Constructor;

using W3C.Soap;

namespace Robotics.Proxy
{
    /// <summary>
    /// Lanbemex Oak Tilt Contract class
    /// </summary>
    [Description("Provides access to the Lanbemex Oak Tilt sensor device")]
    [DisplayName("Lanbemex Oak Tilt")]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema = false)]
    public class Contract
    {
        /// <summary>
        /// Service Contract Identifier
        /// </summary>
        public const string Identifier = "http://schemas.lanbemex.com/2009/01/oak_tilt.html";

        /// <summary>
        /// Contract factory method
        /// </summary>
        /// <param name="constructorServicePort">the constructor service port</param>
        /// <param name="service">the service uri</param>
        /// <param name="partners">the service partners</param>
        public static DsspResponsePort<CreateResponse> CreateService(ConstructorPort constructorServicePort, string service, params PartnerType[] partners)
        {
            // The reply port is made first so the Create message can carry it, because the
            // constructor answers there rather than through Post.
            DsspResponsePort<CreateResponse> responsePort = new DsspResponsePort<CreateResponse>();
            // create the initial partnerlist with the supplied parameter
            ServiceInfoType serviceInfo = new ServiceInfoType(Contract.Identifier, service);
            // Through params, a call with no partners passes an empty array and still gets an
            // empty list; PartnerList is left unassigned only when null is passed explicitly.
            if(partners != null)
                serviceInfo.PartnerList = new List<PartnerType>(partners);
            Create create = new Create(serviceInfo, responsePort);
            // Post only queues the message, so the returned port stays empty until the constructor
            // replies.
            constructorServicePort.Post(create);
            return responsePort;
        }

        /// <summary>
        /// Contract factory method
        /// </summary>
        /// <param name="constructorServicePort">the constructor service port</param>
        /// <param name="partners">the service partners</param>
        public static DsspResponsePort<CreateResponse> CreateService(ConstructorPort constructorServicePort, params PartnerType[] partners)
        {
            DsspResponsePort<CreateResponse> responsePort = new DsspResponsePort<CreateResponse>();
            // create the initial partnerlist with the supplied parameter
            ServiceInfoType serviceInfo = new ServiceInfoType(Contract.Identifier, null);
            if(partners != null)
                serviceInfo.PartnerList = new List<PartnerType>(partners);

            Create create = new Create(serviceInfo, responsePort);
            constructorServicePort.Post(create);
            return responsePort;
        }
    }
}
