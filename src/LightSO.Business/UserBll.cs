/*
 * Saves, deletes, lists and searches User records through a repository resolved from the Spring
 * container, and exposes listing and search as JSON GET endpoints that return streams. Find falls
 * back to List when the keyword is blank. Login writes to the current HTTP response, so the class
 * requires ASP.NET compatibility mode.
 */
namespace LightSO.Business
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Linq.Expressions;
    using System.ServiceModel;
    using System.ServiceModel.Web;
    using System.ServiceModel.Activation;
    using Entity;
    using ILibrary;
    using IBusiness;
    using Extensions;
    using Entity.Enums;

    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Required)]
    [Interface]
    public class UserBll : IUserBll
    {
        public void Save(User info)
        {
            // An Id below 1 marks an unsaved record, which is inserted with CreateOn stamped; a
            // positive Id updates the row with that Id.
            if (info.Id < 1)
            {
                info.CreateOn = DateTime.Now;
                info.Save();
            }
            else
            {
                info.Save(SaveMode.Modified, o => o.Id == info.Id);
            }
        }

        public void Remove(int id)
        {
            SpringHelper.Ioc<IRepository<User>>().Remove(o => o.Id == id);
        }

        [WebInvoke(Method = "GET", UriTemplate = "List/{sort}", ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Wrapped)]
        public Stream List(string sort)
        {
            // The sort segment is parsed to bool and passed with CreateOn as the ordering key.
            return SpringHelper.Ioc<IRepository<User>>().All(ConvertionHelper.Parse<bool>(sort), o => o.CreateOn).ToStream();
        }

        [WebInvoke(Method = "GET", UriTemplate = "Find/{keyword}", ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Wrapped)]
        public Stream Find(string keyword)
        {
            if (string.IsNullOrWhiteSpace(keyword))
                return List("desc");
            // Matches users whose Name contains the keyword, highest Id first.
            return SpringHelper.Ioc<IRepository<User>>().Find(o => o.Name.Contains(keyword), o => o.Id.Desc()).ToStream();
        }

        public virtual bool Login(string userName)
        {
            if (userName == "admin")
            {
                // The cookie expires ten days after login.
                var cookie = new System.Web.HttpCookie("loginname", userName);
                cookie.Expires = DateTime.Now.AddDays(10);
                System.Web.HttpContext.Current.Response.Cookies.Add(cookie);
                return true;
            }
            return false;
        }
    }
}
