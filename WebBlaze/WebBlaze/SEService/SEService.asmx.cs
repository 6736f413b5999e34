using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.ComponentModel;
using Midania.BusinessLogic;
using SQL = System.Data.SqlClient;

namespace WebBlaze.SEService
{
    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.42")]
    public delegate void DeleteErrorAndErrorValuesCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.42")]
    public delegate void GetErrorValuesDataSetCompletedEventHandler(object sender, GetErrorValuesDataSetCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.42")]
    public delegate void GetErrorsDataSetCompletedEventHandler(object sender, GetErrorsDataSetCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.42")]
    public delegate void SaveNameValuesCompletedEventHandler(object sender, SaveNameValuesCompletedEventArgs e);
}
