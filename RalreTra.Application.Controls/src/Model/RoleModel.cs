/*
 * Plain role record without change notification; StringLength caps Name at 50 characters and
 * Description at 250, and Id is hidden from generated fields.
 */
using System.ComponentModel.DataAnnotations;
using RalreTra.Domain.Resources;

namespace RalreTra.Application.Controls.Model
{
    public class RoleModel
    {
        [Display(AutoGenerateField = false)]
        public int Id { get; set; }

        [Display(Name = "Role", ResourceType = typeof(DbResources))]
        [StringLength(50)]
        public string Name { get; set; }

        [Display(Name = "Description", ResourceType = typeof(DbResources))]
        [StringLength(250)]
        public string Description { get; set; }
    }
}
