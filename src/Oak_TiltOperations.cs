/*
 * The service's operations port, which the runtime routes to. The contract names no operation of
 * its own, so it takes those that every DSS service answers.
 */
using Microsoft.Ccr.Core;
using Microsoft.Dss.ServiceModel.Dssp;

namespace Robotics.Proxy
{
    /// <summary>
    /// Oak_Tilt main operations port
    /// </summary>
    public class Oak_TiltOperations : PortSet<DsspDefaultLookup, DsspDefaultDrop>
    {
    }
}
