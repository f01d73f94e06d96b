/*
 * Defines the fixed value sets that the web application exchanges with its gRPC services as
 * Protocol Buffers enums, covering residents, visits, payments, units and properties. Each
 * member's number is what is stored and sent, while the pbr::OriginalName attribute keeps the
 * protobuf value name that Google.Protobuf reads and writes in JSON. Every set starts at zero with
 * a placeholder member, because proto3 treats zero as the default, so a field that was never set
 * reads back as that member. DayOfWeek uses the same numbers as System.DayOfWeek, from Sunday 0 to
 * Saturday 6, so values convert by casting, and inside RMS.Web the bare name DayOfWeek means this
 * enum rather than System's.
 */
#pragma warning disable 0591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace RMS.Web {

  #region Enums
  /// <summary>
  /// An unset gender field reads as Gnull (0), while NoDefinido (3) is a value the sender chose on
  /// purpose, so a test for a missing gender may have to check both.
  /// </summary>
  public enum GenderModel {
    /// <summary>
    ///There is no defined sex in UserModel
    /// </summary>
    [pbr::OriginalName("GNull")] Gnull = 0,
    /// <summary>
    /// JSON output uses the attribute text, such as GNull, and not the C# member name Gnull, so
    /// renaming a C# member leaves the numbers and the JSON form as they are.
    /// </summary>
    [pbr::OriginalName("Masculino")] Masculino = 1,
    [pbr::OriginalName("Femenino")] Femenino = 2,
    [pbr::OriginalName("NoDefinido")] NoDefinido = 3,
  }

  /// <summary>
  ///DayOfWeek like the C# Enum
  /// </summary>
  public enum DayOfWeek {
    /// <summary>
    ///Indicates Sunday.
    /// </summary>
    [pbr::OriginalName("SUNDAY")] Sunday = 0,
    /// <summary>
    ///Indicates Monday.
    /// </summary>
    [pbr::OriginalName("MONDAY")] Monday = 1,
    /// <summary>
    ///Indicates Tuesday.
    /// </summary>
    [pbr::OriginalName("TUESDAY")] Tuesday = 2,
    /// <summary>
    ///Indicates Wednesday.
    /// </summary>
    [pbr::OriginalName("WEDNESDAY")] Wednesday = 3,
    /// <summary>
    ///Indicates Thursday.
    /// </summary>
    [pbr::OriginalName("THURSDAY")] Thursday = 4,
    /// <summary>
    ///Indicates Friday.
    /// </summary>
    [pbr::OriginalName("FRIDAY")] Friday = 5,
    /// <summary>
    ///Indicates Saturday.
    /// </summary>
    [pbr::OriginalName("SATURDAY")] Saturday = 6,
  }

  /// <summary>
  /// Statuses travel as numbers, for example Pendiente as 2 and Bloqueado as 4, so inserting or
  /// renumbering a member makes stored records and other services read a different status.
  /// </summary>
  public enum StatusModel {
    [pbr::OriginalName("SNull")] Snull = 0,
    /// <summary>
    ///The user is Activo in the plataform
    /// </summary>
    [pbr::OriginalName("Activo")] Activo = 1,
    [pbr::OriginalName("Pendiente")] Pendiente = 2,
    [pbr::OriginalName("Rechazado")] Rechazado = 3,
    [pbr::OriginalName("Bloqueado")] Bloqueado = 4,
    [pbr::OriginalName("Finalizado")] Finalizado = 5,
    [pbr::OriginalName("Procesando")] Procesando = 6,
    [pbr::OriginalName("Suspendido")] Suspendido = 7,
  }

  /// <summary>
  /// A new e-mail kind needs a new number after Promocion (3), so that 1 to 3 keep their meaning.
  /// </summary>
  public enum EmailTrackerModel {
    [pbr::OriginalName("ETNull")] Etnull = 0,
    [pbr::OriginalName("Registro")] Registro = 1,
    [pbr::OriginalName("OlvidoContrasena")] OlvidoContrasena = 2,
    /// <summary>
    ///Para la campaña de las Landing Pages
    /// </summary>
    [pbr::OriginalName("Promocion")] Promocion = 3,
  }

  /// <summary>
  /// The original name starts with a lower-case b, so JSON carries bNone while C# code uses BNone.
  /// </summary>
  public enum DocBannerTypeModel {
    [pbr::OriginalName("bNone")] BNone = 0,
    [pbr::OriginalName("Banner")] Banner = 1,
    [pbr::OriginalName("Documento")] Documento = 2,
  }

  public enum ResidenceTypeModel {
    [pbr::OriginalName("RTNull")] Rtnull = 0,
    [pbr::OriginalName("Residencial")] Residencial = 1,
    [pbr::OriginalName("Comercial")] Comercial = 2,
    [pbr::OriginalName("Industrial")] Industrial = 3,
    [pbr::OriginalName("Agricultura")] Agricultura = 4,
    [pbr::OriginalName("PropositoEspecial")] PropositoEspecial = 5,
    [pbr::OriginalName("Individual")] Individual = 6,
    [pbr::OriginalName("Villa")] Villa = 7,
    [pbr::OriginalName("Mixta")] Mixta = 8,
  }

  /// <summary>
  /// The numbers follow the order listed, from Johor 1 to Terengganu 15. A number outside this
  /// range from another service is kept as a bare number with no named member, so a switch over
  /// states needs a default branch.
  /// </summary>
  public enum StateListModel {
    [pbr::OriginalName("SLNull")] Slnull = 0,
    [pbr::OriginalName("Johor")] Johor = 1,
    [pbr::OriginalName("Kedah")] Kedah = 2,
    [pbr::OriginalName("Kelantan")] Kelantan = 3,
    [pbr::OriginalName("KualaLumpur")] KualaLumpur = 4,
    [pbr::OriginalName("Labuan")] Labuan = 5,
    [pbr::OriginalName("Melaka")] Melaka = 6,
    [pbr::OriginalName("NegeriSembilan")] NegeriSembilan = 7,
    [pbr::OriginalName("Pahang")] Pahang = 8,
    [pbr::OriginalName("Perak")] Perak = 9,
    [pbr::OriginalName("Perlis")] Perlis = 10,
    [pbr::OriginalName("Penang")] Penang = 11,
    [pbr::OriginalName("Sabah")] Sabah = 12,
    [pbr::OriginalName("Sarawak")] Sarawak = 13,
    [pbr::OriginalName("Selangor")] Selangor = 14,
    [pbr::OriginalName("Terengganu")] Terengganu = 15,
  }

  public enum NationalityModel {
    [pbr::OriginalName("NNull")] Nnull = 0,
    [pbr::OriginalName("Ecuatoriano")] Ecuatoriano = 1,
    [pbr::OriginalName("Extranjero")] Extranjero = 2,
  }

  public enum PerpouseOfVisitModel {
    [pbr::OriginalName("PerpouseOfVisitNull")] PerpouseOfVisitNull = 0,
    [pbr::OriginalName("Domicilio")] Domicilio = 1,
    [pbr::OriginalName("Servicio")] Servicio = 2,
    [pbr::OriginalName("Recoger")] Recoger = 3,
    [pbr::OriginalName("Dejar")] Dejar = 4,
    /// <summary>
    /// JSON writes and parses Familia_Amigos, but ToString on the C# value gives FamiliaAmigos, so
    /// the two texts must not be compared to each other.
    /// </summary>
    [pbr::OriginalName("Familia_Amigos")] FamiliaAmigos = 5,
  }

  public enum VisitByModel {
    [pbr::OriginalName("VisitByNull")] VisitByNull = 0,
    /// <summary>
    /// The original name APie and the C# name Apie differ only in case, so lookups of the JSON text
    /// that ignore case will match either.
    /// </summary>
    [pbr::OriginalName("APie")] Apie = 1,
    [pbr::OriginalName("Bicicleta")] Bicicleta = 2,
    [pbr::OriginalName("Carro")] Carro = 3,
  }

  /// <summary>
  /// Priority numbers go down as urgency goes up. An ascending sort gives PrioritiesNull (0), then
  /// Alta (1), then Baja (3) last.
  /// </summary>
  public enum PrioritiesModel {
    [pbr::OriginalName("PrioritiesNull")] PrioritiesNull = 0,
    [pbr::OriginalName("Alta")] Alta = 1,
    [pbr::OriginalName("Media")] Media = 2,
    [pbr::OriginalName("Baja")] Baja = 3,
  }

  public enum UnitStatusModel {
    [pbr::OriginalName("USNull")] Usnull = 0,
    [pbr::OriginalName("Vendida")] Vendida = 1,
    [pbr::OriginalName("EnVenta")] EnVenta = 2,
    [pbr::OriginalName("Defectuosa")] Defectuosa = 3,
    [pbr::OriginalName("Rechazada")] Rechazada = 4,
    [pbr::OriginalName("PrestamoRechazado")] PrestamoRechazado = 5,
    [pbr::OriginalName("Solicitada")] Solicitada = 6,
  }

  public enum PaymentStatusModel {
    /// <summary>
    /// Protobuf value names share one scope across the package's enums, so each zero placeholder
    /// needs its own name, as Nill here and NillPaymentBy below.
    /// </summary>
    [pbr::OriginalName("Nill")] Nill = 0,
    [pbr::OriginalName("Pagado")] Pagado = 1,
    [pbr::OriginalName("PagoPendiente")] PagoPendiente = 2,
    [pbr::OriginalName("Reembolso")] Reembolso = 3,
    [pbr::OriginalName("Depositado")] Depositado = 4,
  }

  public enum PaymentByModel {
    [pbr::OriginalName("NillPaymentBy")] NillPaymentBy = 0,
    [pbr::OriginalName("Transferencia")] Transferencia = 1,
    [pbr::OriginalName("Efectivo")] Efectivo = 2,
    [pbr::OriginalName("Tarjeta")] Tarjeta = 3,
    [pbr::OriginalName("Cheque")] Cheque = 4,
  }

  /// <summary>
  /// Owner and tenant are single numbers, 1 and 2, so this field cannot mark a person as both.
  /// </summary>
  public enum UnitRoleModel {
    [pbr::OriginalName("URNull")] Urnull = 0,
    [pbr::OriginalName("Propietario")] Propietario = 1,
    [pbr::OriginalName("Inquilino")] Inquilino = 2,
  }

  public enum UnitTypeModel {
    [pbr::OriginalName("UTNull")] Utnull = 0,
    [pbr::OriginalName("PropiedadLibre")] PropiedadLibre = 1,
    [pbr::OriginalName("Arriendo")] Arriendo = 2,
  }

  /// <summary>
  /// Furnishing levels run from Amueblado (1) to NoAmueblado (3), and the placeholder 0 means no
  /// level was sent.
  /// </summary>
  public enum UnitFurnishTypeModel {
    [pbr::OriginalName("UFTNull")] Uftnull = 0,
    [pbr::OriginalName("Amueblado")] Amueblado = 1,
    [pbr::OriginalName("SemiAmueblado")] SemiAmueblado = 2,
    [pbr::OriginalName("NoAmueblado")] NoAmueblado = 3,
  }

  #endregion

}

#endregion Designer generated code
