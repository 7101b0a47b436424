namespace RalreTra.WcfServiceClient.CategoriesService {
    using RalreTra.Common.Messaging.Categories;
    using System.ServiceModel;
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class CategoriesServiceClient : System.ServiceModel.ClientBase<ICategoriesService>, ICategoriesService {
        
        public CategoriesServiceClient() {
        }
        
        public CategoriesServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public CategoriesServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public CategoriesServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public CategoriesServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        public RalreTra.Common.Messaging.Categories.ResponseAddCategoryMessage AddRootCategory(RalreTra.Common.Messaging.Categories.RequestAddRootCategoryMessage message) {
            return base.Channel.AddRootCategory(message);
        }
        
        public RalreTra.Common.Messaging.Categories.ResponseAddCategoryMessage AddSubCategory(RalreTra.Common.Messaging.Categories.RequestAddSubCategoryMessage message) {
            return base.Channel.AddSubCategory(message);
        }
        
        public bool DeleteCategory(RalreTra.Common.Messaging.Categories.RequestDeleteCategoryMessage message) {
            return base.Channel.DeleteCategory(message);
        }
        
        public bool UpdateCategory(RalreTra.Common.Messaging.Categories.RequestUpdateCategoryMessage message) {
            return base.Channel.UpdateCategory(message);
        }
    }
}
