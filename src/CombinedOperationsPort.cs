/*
 * Registers the service's single operations port with its contract URI and name so the DSS runtime
 * can route messages to it. Field initializers run before the constructor, so the port already
 * exists when the metadata is built.
 */
using Microsoft.Ccr.Core;

using Microsoft.Dss.Core;
using Microsoft.Dss.Core.DsspHttp;

using Microsoft.Dss.Services.Constructor;

namespace Robotics.Proxy {
    /// <summary>
    /// Oak_Tilt CombinedOperationsPort
    /// </summary>
    public class CombinedOperationsPort : DssCombinedOperationsPort
    {
        /// <summary>
        /// Oak_TiltOperations port
        /// </summary>
        public Oak_TiltOperations Oak_TiltOperations = new Oak_TiltOperations();

        /// <summary>
        /// Initializes the CombinedOperationsPort
        /// </summary>
        public CombinedOperationsPort()
        {
            DssOperationsPortMetadata[] ports = {
            new DssOperationsPortMetadata(Oak_TiltOperations, Contract.Identifier, "Oak_TiltOperations", "")        };
            Initialize(ports);
        }
    }
}
