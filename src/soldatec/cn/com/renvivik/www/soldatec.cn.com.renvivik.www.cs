using System.CodeDom.Compiler;

namespace soldatec.cn.com.renvivik.www
{
    [GeneratedCode("System.Web.Services", "4.6.1586.0")]
    public delegate void DTUpdateCompletedEventHandler(object sender, DTUpdateCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.6.1586.0")]
    public delegate void DTWDataCompletedEventHandler(object sender, DTWDataCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.6.1586.0")]
    public delegate void GetDataCompletedEventHandler(object sender, GetDataCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.6.1586.0")]
    public delegate void GetDataUsingDataContractCompletedEventHandler(object sender, GetDataUsingDataContractCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.6.1586.0")]
    public delegate void RequestCompletedEventHandler(object sender, RequestCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.6.1586.0")]
    public delegate void ResetRequestCompletedEventHandler(object sender, ResetRequestCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.6.1586.0")]
    public delegate void addorderCompletedEventHandler(object sender, addorderCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.6.1586.0")]
    public delegate void getRegCode2CompletedEventHandler(object sender, getRegCode2CompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.6.1586.0")]
    public delegate void getRegCodeCompletedEventHandler(object sender, getRegCodeCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.6.1586.0")]
    public delegate void getRegInfoCompletedEventHandler(object sender, getRegInfoCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.6.1586.0")]
    public delegate void getRequestNumCompletedEventHandler(object sender, getRequestNumCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.6.1586.0")]
    public delegate void getusercountCompletedEventHandler(object sender, getusercountCompletedEventArgs e);
}
