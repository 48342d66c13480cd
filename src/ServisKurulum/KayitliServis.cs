using System.Runtime.Serialization;

namespace QuantumServisControl.ServisKurulum
{
    /// <summary>
    /// Member order fixes the field order in registered-services.json.
    /// </summary>
    [DataContract]
    internal sealed class KayitliServis
    {
        /// <summary>Windows hizmet adı (ör. QuantumBankService_006_Bankalar)</summary>
        [DataMember(Order = 1)]
        public string ServiceName { get; set; }

        /// <summary>true: Erp / Bank / Eticaret ticari tüm firmalar</summary>
        [DataMember(Order = 2)]
        public bool TumSirketler { get; set; }

        /// <summary>Örn: 001_002 — filtre (TumSirketler false iken)</summary>
        [DataMember(Order = 3)]
        public string SirketKodu { get; set; }

        /// <summary>_Ayar.json içindeki SirketAdi</summary>
        [DataMember(Order = 4)]
        public string SirketAdi { get; set; }
    }
}
