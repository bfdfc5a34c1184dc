/*
 * Declares four empty data contract classes that the V4 toolkit client's service contract refers
 * to. Each class keeps its contract Name and Namespace so the serialized names match what the
 * service expects.
 */
namespace TWS_ToolkitWebSvc_V4 {
    // Classes that IToolkitWebSvc names and that no V3 web method carries: kept empty.
    [System.Runtime.Serialization.DataContractAttribute(Name="CGenericEvent", Namespace="http://schemas.datacontract.org/2004/07/Telvirex.TWS.GenericClass")]
    public class CGenericEvent { }
    
    /// <summary>
    /// The serializer matches types by the attribute's Name and Namespace, not by the C# class
    /// name, so renaming the class alone leaves the wire format unchanged.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="CGenericConnection", Namespace="http://schemas.datacontract.org/2004/07/Telvirex.TWS.GenericClass")]
    public class CGenericConnection { }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="CGenericUser", Namespace="http://schemas.datacontract.org/2004/07/Telvirex.TWS.GenericClass")]
    public class CGenericUser { }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="CGenericCCo", Namespace="http://schemas.datacontract.org/2004/07/Telvirex.TWS.GenericClass")]
    public class CGenericCCo { }
}
