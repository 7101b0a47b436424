using RalreTra.Common.Messaging.Categories;
using System.ServiceModel;

namespace RalreTra.WcfServiceClient.CategoriesService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="CategoriesService.ICategoriesService")]
    public interface ICategoriesService
    {
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICategoriesService/AddRootCategory", ReplyAction="http://tempuri.org/ICategoriesService/AddRootCategoryResponse")]
        ResponseAddCategoryMessage AddRootCategory(RequestAddRootCategoryMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICategoriesService/AddSubCategory", ReplyAction="http://tempuri.org/ICategoriesService/AddSubCategoryResponse")]
        ResponseAddCategoryMessage AddSubCategory(RequestAddSubCategoryMessage message);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ICategoriesService/DeleteCategory", ReplyAction = "http://tempuri.org/ICategoriesService/DeleteCategoryResponse")]
        bool DeleteCategory(RequestDeleteCategoryMessage message);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ICategoriesService/UpdateCategory", ReplyAction = "http://tempuri.org/ICategoriesService/UpdateCategoryResponse")]
        bool UpdateCategory(RequestUpdateCategoryMessage message);
    }
}
