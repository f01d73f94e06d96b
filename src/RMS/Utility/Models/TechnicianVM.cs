/*
 * Holds the technician form model that TechnicianController's POST Add validates and sends to the
 * technician/Save endpoint. The same class also serves as the list view's model, with its UserReq
 * list carrying the rows.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RMS.Utility.Models
{
    public class TechnicianVM
    {
        [Key]
        public Guid Id { get; set; }
        [Required(ErrorMessage = "Este campo es requerido.")]
        public string Fname { get; set; }
        [Required(ErrorMessage = "Este campo es requerido.")]
        public string Lname { get; set; }
        [Required(ErrorMessage = "Este campo es requerido.")]

        public DateTime BirthDate { get; set; }
        [Required(ErrorMessage = "Este campo es requerido.")]

        public string Gender { get; set; }
        [Required(ErrorMessage = "Este campo es requerido.")]

        public string Nacionality { get; set; }
        [Required(ErrorMessage = "Este campo es requerido.")]

        public string phoneNumber1 { get; set; }

        /// <summary>
        /// The second phone number is nullable and has no Required attribute, so it is the one
        /// contact field that may be left blank.
        /// </summary>
        public string? phoneNumber2 { get; set; }
        [Required(ErrorMessage = "Este campo es requerido.")]

        public string email { get; set; }
        [Required(ErrorMessage = "Este campo es requerido.")]

        public string Address { get; set; }

        /// <summary>
        /// Carries no validation attribute: the POST Add action overwrites it with the session's
        /// construction company id before saving, so any posted value is replaced.
        /// </summary>
        public Guid ConstructionCompanyId { get; set; }
        [Required(ErrorMessage = "Este campo es requerido.")]

        public Status TechStatus { get; set; }
        /// <summary>
        /// TechnicianController.TechnicianList fills this with one row per technician. Because it
        /// starts as an empty list, a view can enumerate it without a null check.
        /// </summary>
        public List<RMS.Web.UsersList> UserReq { get; set; } = new List<RMS.Web.UsersList>();
        public List<RMS.Web.UsersList> UserRequest { get; set; } = new List<RMS.Web.UsersList>();


    }
}
