/*
 * Plain entity classes mapped by the context. Most use a Guid key assigned by the save code and a
 * CreatedOn stamp that list queries sort or filter on. Status, Type and Facing are stored as ints.
 * Residence, Management and Complaint implement IDocumentEntity so one shared routine can store an
 * uploaded file's bytes, name and content type on them. Links such as FacilityId or CheckpointId
 * are bare Guids with no navigation properties, so related records are looked up in code.
 */
using System.ComponentModel.DataAnnotations;

namespace RMS.Entity.Entities
{
    public class Facility
    {
        /// <summary>
        /// Guid keys are set with Guid.NewGuid by the save routines before insert; an empty Guid
        /// arriving in a view model means a new record.
        /// </summary>
        [Key] public Guid Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public int Capacity { get; set; }
        /// <summary>
        /// CreatedOn is set once on insert and carried over unchanged on every later save.
        /// </summary>
        public DateTime CreatedOn { get; set; }
    }

    /// <summary>A record that keeps one uploaded document.</summary>
    public interface IDocumentEntity
    {
        byte[] Document { get; set; }
        string DocumentName { get; set; }
        string DocumentType { get; set; }
    }

    public class Residence : IDocumentEntity
    {
        [Key] public Guid Id { get; set; }
        public string ResidenceName { get; set; }
        public string ResidenceAddress { get; set; }
        public string City { get; set; }
        public string Area { get; set; }
        public int? Floor { get; set; }
        public string Code { get; set; }
        public string ParkingSlot { get; set; }
        public byte[] Document { get; set; }
        public string DocumentName { get; set; }
        public string DocumentType { get; set; }
        public DateTime CreatedOn { get; set; }
    }

    public class Management : IDocumentEntity
    {
        [Key] public Guid Id { get; set; }
        public string ClientName { get; set; }
        public int PartySize { get; set; }
        public DateTime DateTimeReservation { get; set; }
        /// <summary>
        /// TablesId holds a Table's int key, not a Guid like the other links.
        /// </summary>
        public int TablesId { get; set; }
        public byte[] Document { get; set; }
        public string DocumentName { get; set; }
        public string DocumentType { get; set; }
        public DateTime CreatedOn { get; set; }
    }

    public class Table
    {
        [Key] public int Id { get; set; }
        public int Number { get; set; }
        public int Seats { get; set; }
    }

    public class Slot
    {
        [Key] public Guid Id { get; set; }
        public Guid FacilityId { get; set; }
        public Guid ServiceProviderId { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public DateTime CreatedOn { get; set; }
    }

    public class Provider
    {
        [Key] public Guid Id { get; set; }
        public string Name { get; set; }
        public int ImageCount { get; set; }
        public DateTime CreatedOn { get; set; }
    }

    public class Inquiry
    {
        [Key] public Guid Id { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
        public string Subject { get; set; }
        public string Message { get; set; }
        public DateTime CreatedOn { get; set; }
    }

    public class FacilityBooking
    {
        [Key] public Guid Id { get; set; }
        public Guid FacilityId { get; set; }
        public Guid UserId { get; set; }
        public DateTime BookingDate { get; set; }
        /// <summary>
        /// Status is an int, and the booking query reads 0 as "no filter", so a stored 0 cannot be
        /// selected on its own.
        /// </summary>
        public int Status { get; set; }
        public DateTime CreatedOn { get; set; }
    }

    public class DocBanner
    {
        [Key] public Guid Id { get; set; }
        public string Name { get; set; }
        public string FileName { get; set; }
        public string FileExtension { get; set; }
        public byte[] Data { get; set; }
        public bool IsActive { get; set; }
        public DateTime CreatedOn { get; set; }
    }

    public class Commitee
    {
        [Key] public Guid Id { get; set; }
        public string MemberName { get; set; }
        public string Designation { get; set; }
        public string PhoneNumber { get; set; }
        public DateTime CreatedOn { get; set; }
    }

    public class Checkpoint
    {
        [Key] public Guid Id { get; set; }
        public string CheckpointCode { get; set; }
        public string CheckpointName { get; set; }
        public string BuildingCode { get; set; }
        public int Type { get; set; }
        public int Facing { get; set; }
        public string QrCodePath { get; set; }
        public DateTime CreatedOn { get; set; }
    }

    /// <summary>A guard's visit of a checkpoint.</summary>
    public class CheckLog
    {
        [Key] public Guid Id { get; set; }
        public Guid CheckpointId { get; set; }
        public Guid GuardUserId { get; set; }
        /// <summary>
        /// CheckedOn is the value the log query's date range and newest-first order run on.
        /// </summary>
        public DateTime CheckedOn { get; set; }
    }

    public class Complaint : IDocumentEntity
    {
        [Key] public Guid Id { get; set; }
        /// <summary>
        /// Building is a Guid, while UnitName is free text that the complaint filter matches
        /// exactly and the unit query lists once per building.
        /// </summary>
        public Guid Building { get; set; }
        public string UnitName { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public int Status { get; set; }
        public byte[] Document { get; set; }
        public string DocumentName { get; set; }
        public string DocumentType { get; set; }
        public DateTime CreatedOn { get; set; }
    }
}
