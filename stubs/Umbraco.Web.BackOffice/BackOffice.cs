// Stand-in for what the package uses of Umbraco 13's backoffice assemblies, not served at v13; no backoffice sign-in.
using System;
using System.Linq.Expressions;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Routing;

namespace Umbraco.Cms.Web.Common.Attributes
{
    public class BackOfficeRouteAttribute() : RouteAttribute("umbraco/backoffice/api/[controller]/[action]");
}

namespace Umbraco.Cms.Web.BackOffice.Controllers
{
    [Common.Attributes.BackOfficeRoute]
    public abstract class UmbracoAuthorizedJsonController : Controller;
}

namespace Umbraco.Extensions
{
    public static class LinkGeneratorExtensions
    {
        public static string GetUmbracoApiServiceBaseUrl<T>(this LinkGenerator linkGenerator, Expression<Func<T, object>> methodSelector)
        {
            var action = ((MethodCallExpression)((UnaryExpression)methodSelector.Body).Operand).Method.Name;
            return linkGenerator.GetPathByAction(action, typeof(T).Name[..^"Controller".Length])?[..^action.Length];
        }
    }
}
