/*
 * Declares the user service's WCF contract. List and Find answer HTTP GET requests, and their URI
 * template segment is passed in as the string argument.
 */
namespace LightSO.IBusiness
{
    using System.IO;
    using System.ServiceModel;
    using System.ServiceModel.Web;
    using Entity;

    [ServiceContract]
    public interface IUserBll
    {
        [OperationContract]
        void Save(User info);

        [OperationContract]
        void Remove(int id);

        /// <summary>
        /// A request to List/name arrives with sort set to "name".
        /// </summary>
        [OperationContract, WebGet(UriTemplate = "List/{sort}")]
        Stream List(string sort);

        [OperationContract, WebGet(UriTemplate = "Find/{keyword}")]
        Stream Find(string keyword);

        [OperationContract]
        bool Login(string userName);
    }
}
