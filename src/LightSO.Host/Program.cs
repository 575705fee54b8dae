/*
 * Serves UserBll as a web service on a local HTTP address and keeps the process running.
 */
namespace LightSO.Host
{
    class Program
    {
        static void Main()
        {
            new System.ServiceModel.Web.WebServiceHost(typeof(Business.UserBll), new System.Uri("http://localhost:8080/User")).Open();
            // Blocks forever, because returning from Main would end the process and close the
            // host.
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
        }
    }
}
