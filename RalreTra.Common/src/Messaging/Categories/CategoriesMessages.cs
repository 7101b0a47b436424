/*
 * Defines the data contracts for category maintenance. Requests add a root category to a switch
 * list, add a subcategory under a parent category, update a category, delete one category, or
 * delete a switch list's empty categories. Responses return the created category or the number
 * removed. Every type derives from BaseMessage and is marked both [Serializable] and as a data
 * contract with IsReference set.
 */
using System;
using System.Runtime.Serialization;
using RalreTra.Common.Messaging.Base;
using RalreTra.Domain.Domain.SwitchDomain;

namespace RalreTra.Common.Messaging.Categories
{
  [Serializable]
  [DataContract(IsReference = true)]
  public class RequestDeleteEmptyCategoriesMessage : BaseMessage
  {
    /// <summary>
    /// Sets the only value this request carries. The private setter leaves the serializer as the
    /// only other writer.
    /// </summary>
    public RequestDeleteEmptyCategoriesMessage(int switchListID)
    {
      SwitchListID = switchListID;
    }

    /// <summary>
    /// DataContractSerializer writes and restores this member despite its private setter.
    /// </summary>
    [DataMember]
    public int SwitchListID { get; private set; }
  }

  [Serializable]
  [DataContract(IsReference = true)]
  public class RequestUpdateCategoryMessage : BaseMessage
  {
    [DataMember]
    public Category Category { get; set; }
  }

  [Serializable]
  [DataContract(IsReference = true)]
  public class ResponseDeleteEmptyCategoriesMessage : BaseMessage
  {
    public ResponseDeleteEmptyCategoriesMessage(int numberDeletedCategories)
    {
      // Reports how many categories the delete actually removed, which may be zero.
      NumberDeletedCategories = numberDeletedCategories;
    }

    [DataMember]
    public int NumberDeletedCategories { get; private set; }
  }

  [Serializable]
  [DataContract(IsReference = true)]
  public class RequestAddRootCategoryMessage : BaseMessage
  {
    /// <summary>
    /// A root category hangs directly off a switch list, so it is addressed by switch list id
    /// rather than by category id.
    /// </summary>
    [DataMember]
    public int ParentSwitchListId { get; set; }

    [DataMember]
    public string NewCategoryName { get; set; }
  }

  [Serializable]
  [DataContract(IsReference = true)]
  public class RequestAddSubCategoryMessage : BaseMessage
  {
    /// <summary>
    /// A subcategory is addressed by its parent category's id instead.
    /// </summary>
    [DataMember]
    public int ParentCategoryId { get; set; }

    [DataMember]
    public string NewCategoryName { get; set; }
  }

  [Serializable]
  [DataContract(IsReference = true)]
  public class RequestDeleteCategoryMessage : BaseMessage
  {
    [DataMember]
    public int CategoryId { get; set; }
  }

  [Serializable]
  [DataContract(IsReference = true)]
  public class ResponseAddCategoryMessage : BaseMessage
  {
    [DataMember]
    public Category NewCategory { get; set; }
  }
}
