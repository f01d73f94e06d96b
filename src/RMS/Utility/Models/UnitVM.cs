/*
 * Defines the Status and Priorities enums used across the models, and the unit edit model that
 * UnitController's POST Edit posts to unit/save. Every unit measurement here is a string, and so
 * is BuildingId, which is bound back to a Guid route value after saving.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RMS.Utility.Models
{
    /// <summary>
    /// The numeric values don't follow declaration order. Inactive is 0, so an unset Status field
    /// reads as Inactive.
    /// </summary>
    public enum Status
    {
        [Description("isActive")]
        Active = 1,
        [Description("isSale")]
        Sale = 2,
        [Description("isInactive")]
        Inactive = 0
    }

    /// <summary>
    /// Medium is 0 and therefore the default. Enum.GetNames orders names by value, so the
    /// Priorities dropdown built in TechnicianController lists Medium (0), Low (1), High (2).
    /// </summary>
    public enum Priorities
    {
        [Description("isMedium")]
        Medium = 0,
        [Description("isLow")]
        Low = 1,
        [Description("isHigh")]
        High = 2
    }

    public class UnitVM
    {
        [Key]
        public Guid Id { get; set; }
        [Required(ErrorMessage = "Este campo es requerido.")]
        public string UnitNumber { get; set; }
        [Required(ErrorMessage = "Este campo es requerido.")]
        public string SquareFeet { get; set; }
        [Required(ErrorMessage = "Este campo es requerido.")]
        public string PrivateElevator { get; set; }
        [Required(ErrorMessage = "Este campo es requerido.")]
        public string NumberOfFloorsPerUnit { get; set; }
        [Required(ErrorMessage = "Este campo es requerido.")]
        public string NumberOfRooms { get; set; }
        [Required(ErrorMessage = "Este campo es requerido.")]
        public string NumberOfKitchen { get; set; }
        [Required(ErrorMessage = "Este campo es requerido.")]
        public string NumberOfToilets { get; set; }
        [Required(ErrorMessage = "Este campo es requerido.")]
        public string NumberOfPowerPlugUsage { get; set; }
        [Required(ErrorMessage = "Este campo es requerido.")]
        public string LightCondictions { get; set; }
        /// <summary>
        /// This is a string, unlike the Guid BuildingId of UnitViewModel. POST Edit passes it as
        /// the rId route value, which binds to the Guid parameter of the GET View action.
        /// </summary>
        [Required(ErrorMessage = "Este campo es requerido.")]
        public string BuildingId { get; set; }

        public Status UnitStatus { get; set; }
        public Guid UId { get; set; }
        public string UName { get; set; }

    }
}
