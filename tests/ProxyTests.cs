/*
 * One test per job of the library, as a DSS program calls it, then the partner-list branches.
 */
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.Services.Constructor;
using Robotics.Proxy;
using Xunit;

public class ProxyTests
{
    /// <summary>
    /// xUnit builds a new test class instance for each test, so each test starts with an empty
    /// queue on this port.
    /// </summary>
    private readonly ConstructorPort port = new ConstructorPort();
    /// <summary>
    /// PartnerType has no value equality, so the list assertions check that these same instances
    /// are passed through.
    /// </summary>
    private readonly PartnerType a = new PartnerType(), b = new PartnerType();

    [Fact]
    public void CreateServicePostsCreateForServiceAndPartners()
    {
        var result = Contract.CreateService(port, "tilt", a, b);
        Create create = port.Test();
        // Record equality would also compare the PartnerList reference, so it is cleared here and
        // the list is checked on its own.
        Assert.Equal(new ServiceInfoType(Contract.Identifier, "tilt"), create.Body with { PartnerList = null });
        Assert.Equal(new[] { a, b }, create.Body.PartnerList);
        // The caller must hold the very port that the request carries, since that is where the
        // constructor's answer is posted.
        Assert.Same(result, create.ResponsePort);
    }

    [Fact]
    public void CreateServiceWithoutServicePostsCreateForContract()
    {
        var result = Contract.CreateService(port, b);
        Create create = port.Test();
        Assert.Equal(new ServiceInfoType(Contract.Identifier, null), create.Body with { PartnerList = null });
        Assert.Equal(new[] { b }, create.Body.PartnerList);
        Assert.Same(result, create.ResponsePort);
    }

    [Fact]
    public void NullPartnersLeaveListUnassignedAndNoPartnersGiveEmptyList()
    {
        Contract.CreateService(port, "tilt", null);
        // A null passed for the params array arrives as a null array, while omitting partners
        // gives an empty one.
        Contract.CreateService(port, (PartnerType[])null);
        Contract.CreateService(port, "tilt");
        Contract.CreateService(port);
        // The port hands requests back in posting order, so these four reads match the four calls
        // above.
        Assert.Null(port.Test().Body.PartnerList);
        Assert.Null(port.Test().Body.PartnerList);
        Assert.Empty(port.Test().Body.PartnerList);
        Assert.Empty(port.Test().Body.PartnerList);
    }

    [Fact]
    public void CombinedOperationsPortRegistersOperationsUnderContract()
    {
        var combined = new CombinedOperationsPort();
        var registered = Assert.Single(combined.OperationPorts);
        Assert.Equal(new Microsoft.Dss.Core.DssOperationsPortMetadata(combined.Oak_TiltOperations, Contract.Identifier, "Oak_TiltOperations", ""), registered);
    }
}
