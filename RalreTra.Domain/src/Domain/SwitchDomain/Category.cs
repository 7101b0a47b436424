namespace RalreTra.Domain.Domain.SwitchDomain
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Runtime.Serialization;
    using System.Collections.ObjectModel;
    using RalreTra.Domain.Domain.Base;
    using RalreTra.Domain.Resources;

    /// <summary>
    /// IsReference = true makes the data contract serializer keep object identity, so the Parent
    /// and Categories links that point back at each other serialize without looping and shared
    /// instances stay shared.
    /// </summary>
    [Serializable]
    [DataContract(IsReference = true)]
    [Table("Categories")]
    public sealed class Category : ModifyableDomain
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="Category"/> class.
        /// </summary>
        public Category()
        {
            // Only this constructor creates the two collections. The other constructors leave them
            // null, so code using those constructors must create them before adding anything.
            this.DevicetoCategories = new List<DeviceToCategory>();
            // Child categories are held in an ObservableCollection, which raises change
            // notifications on add and remove. The device assignments List raises none.
            this.Categories = new ObservableCollection<Category>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Category"/> class.
        /// </summary>
        /// <param name="id">id of the SwitchListCategory</param>
        public Category(int id)
        {
            // Every other member keeps its default: IsUnassignedCategory is false, and the ids,
            // position and collections are null.
            this.Id = id;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Category"/> class.
        /// </summary>
        /// <param name="switchListId">Id of the SwitchListId the Category is assigned to</param>
        /// <param name="parentId">Id of the parentCategory the Category is assigned to</param>
        /// <param name="name">Name of the Category</param>
        public Category(int? switchListId, int? parentId, string name)
        {
            // The StringLength(50) limit on Name is not checked here. It applies only when data
            // annotation validation runs.
            this.Name = name;
            this.ParentId = parentId;
            // Only the foreign key values are set here. Parent and SwitchList stay null until they
            // are assigned or loaded.
            this.SwitchListId = switchListId;
        }

        #endregion

        #region Members

        /// <summary>
        /// Marks the deviceCategory as UnassignedCategory
        /// </summary>
        [Display(AutoGenerateField = false)]
        [DataMember]
        public bool IsUnassignedCategory { get; set; }

        /// <summary>
        /// Gets or sets the SwitchListCategories which are children of this SwitchListCategory.
        /// </summary>
        /// <value>
        /// SwitchListCategories which are children of this SwitchListCategory.
        /// </value>
        [Display(ResourceType = typeof(DbResources))]
        [DataMember]
        public ObservableCollection<Category> Categories { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        [Display(ResourceType = typeof(DbResources))]
        [StringLength(50)]
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the parent identifier.
        /// </summary>
        /// <value>
        /// The parent identifier.
        /// </value>
        [DataMember]
        public int? ParentId { get; set; }

        /// <summary>
        /// Gets or sets the parent.
        /// </summary>
        /// <value>
        /// The parent.
        /// </value>
        [Display(ResourceType = typeof(DbResources))]
        [DataMember]
        public Category Parent { get; set; }

        /// <summary>
        /// Gets or sets the device to categories.
        /// </summary>
        /// <value>
        /// The device to categories.
        /// </value>
        [Display(ResourceType = typeof(DbResources))]
        [DataMember]
        public List<DeviceToCategory> DevicetoCategories { get; set; }

        /// <summary>
        /// Gets or sets the switch list identifier.
        /// </summary>
        /// <value>
        /// The switch list identifier.
        /// </value>
        [DataMember]
        public int? SwitchListId { get; set; }

        /// <summary>
        /// Gets or sets the switch list.
        /// </summary>
        /// <value>
        /// The switch list.
        /// </value>
        [Display(ResourceType = typeof(DbResources))]
        [DataMember]
        public SwitchList SwitchList { get; set; }

        /// <summary>
        /// Gets or sets the SwitchList category Position index relative to Parent Category
        /// </summary>
        /// <value>
        /// The position index relative to the parent category.
        /// </value>
        [DataMember]
        public int? PositionIndexInParent { get; set; }

        #endregion
    }
}
