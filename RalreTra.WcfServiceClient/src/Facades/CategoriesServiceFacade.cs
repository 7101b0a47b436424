/*
 * Each category operation is wrapped in a request message and run through the inherited
 * ExecuteServiceMethod. The lambda passed to it builds a categories client from ClientFactory,
 * calls the matching service operation and hands back the client. BeforeExecute is where the
 * current user's token is stamped onto outgoing messages. Results leave the lambdas through
 * captured local variables rather than return values.
 */
namespace RalreTra.WcfServiceClient.Facades {
    using Common.Interfaces;
    using CategoriesService;
    using Common.Messaging.Base;
    using CommonServiceLocator;
    using Common.Messaging.Categories;
    using Domain.Domain.SwitchDomain;

    /// <summary>
    /// Represents facade for categories service. 
    /// Manages logged user token and sends method calls through ClientFactory to service.
    /// </summary>
    public class CategoriesServiceFacade: ServiceFacadeBase<CategoriesServiceClient>,ICategoriesFacade {
        protected override void BeforeExecute<TInput>(TInput message) {
            // The "as" cast yields null for inputs that do not derive from BaseMessage, so those
            // inputs are passed on without a token.
            var baseMessage = message as BaseMessage;
            //Asociate the token with the base message
            if(baseMessage != null) {
                // The token is read from the IUsersFacade in the service locator on each call, so
                // whatever token it holds at that moment is used.
                baseMessage.UserToken = ServiceLocator.Current.GetInstance<IUsersFacade>().Token;
            }
        }

        #region ICategoriesFacade

        public Category AddRootCategory(int switchListId, string categoryName) {
            var request = new RequestAddRootCategoryMessage {
                NewCategoryName = categoryName,
                ParentSwitchListId = switchListId
            };
            // Stays null unless the lambda runs and assigns it.
            Category response = null;
            
            ExecuteServiceMethod(request, (msg) => {
                // A new client is created on every call, addressed to the location ClientFactory
                // reports.
                var categoriesClient = ClientFactory.CreateCategoriesService(ClientFactory.GetCategoriesServiceLocation());
                response = categoriesClient.AddRootCategory(msg).NewCategory;
                // The lambda returns the client to ExecuteServiceMethod, while the new category
                // leaves through the captured response variable.
                return categoriesClient;
            });
            return response;
        }

        public Category AddSubCategory(int parentCategoryId, string categoryName) {
            var request = new RequestAddSubCategoryMessage {
                ParentCategoryId = parentCategoryId,
                NewCategoryName = categoryName
            };
            Category response = null;

            ExecuteServiceMethod(request, (msg) => {
                var categoriesClient = ClientFactory.CreateCategoriesService(ClientFactory.GetCategoriesServiceLocation());
                response = categoriesClient.AddSubCategory(msg).NewCategory;
                return categoriesClient;
            });
            return response;
        }

        public bool DeleteCategory(int categoryId) {
            var request = new RequestDeleteCategoryMessage {
                CategoryId = categoryId
            };
            // Remains false unless the service call assigns it.
            bool response = false;

            ExecuteServiceMethod(request, (msg) => {
                var categoriesClient = ClientFactory.CreateCategoriesService(ClientFactory.GetCategoriesServiceLocation());
                response = categoriesClient.DeleteCategory(msg);
                return categoriesClient;
            });
            return response;
        }

        public bool UpdateCategory(Category category) {
            // The whole Category object is placed in the request.
            var request = new RequestUpdateCategoryMessage {
                Category = category
            };
            bool response = false;

            ExecuteServiceMethod(request, (msg) => {
                var categoriesClient = ClientFactory.CreateCategoriesService(ClientFactory.GetCategoriesServiceLocation());
                response = categoriesClient.UpdateCategory(msg);
                return categoriesClient;
            });
            return response;
        }

        #endregion
    }
}
