/*
 * Asks for the Oak Tilt service as a DSS program would, plays the constructor that answers,
 * prints the outcome, then the operations ports that the proxy registers.
 * Arguments: [service uri] [partner uri]...
 */
using System;
using System.Linq;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.Services.Constructor;
using Robotics.Proxy;

ConstructorPort port = new ConstructorPort();
PartnerType[] partners = args.Skip(1).Select(uri => new PartnerType { Service = uri }).ToArray();
var result = args.Length > 0 ? Contract.CreateService(port, args[0], partners) : Contract.CreateService(port);

// The constructor's part: take the request and answer it.
Create create = port.Test();
Console.WriteLine($"received: {create.Body.Contract} {create.Body.Service}");
foreach (PartnerType partner in create.Body.PartnerList)
{
    Console.WriteLine($"  partner {partner.Service}");
}
create.ResponsePort.P0.Post(new CreateResponse(create.Body.Contract, create.Body.Service));

// The caller's part: receive the outcome.
Console.WriteLine($"outcome: {(object)result.P0.Test() ?? result.P1.Test()}");
foreach (var registered in new CombinedOperationsPort().OperationPorts)
{
    Console.WriteLine($"operations port: {registered.Contract} {registered.FieldName} \"{registered.Suffix}\"");
}
