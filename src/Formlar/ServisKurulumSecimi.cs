/*
 * Plain data holders with no behaviour of their own. A selection object carries a type, a scope, a
 * list of company entries each with a selected flag, a set of boolean options, two string codes
 * and a list of rows. Each row names a service and carries either an all-companies flag or a
 * company name and a list of codes.
 */
namespace QuantumServisControl.Formlar
{
    internal sealed class ServisKurulumSecimi
    {
        internal ServisKurulumTuru Tur { get; set; }
        internal ServisKurulumKapsami Kapsam { get; set; }
        /// <summary>
        /// The list starts empty, so entries can be added without a null check, though the setter
        /// still accepts null.
        /// </summary>
        internal System.Collections.Generic.List<SirketSecimi> Sirketler { get; set; } = new System.Collections.Generic.List<SirketSecimi>();
        internal bool ErpSmsBildirim { get; set; }
        internal bool ErpOzelHesapKapat { get; set; }
        internal bool ErpUrunAgaciMaliyet { get; set; }
        internal bool ErpMailServisi { get; set; }
        internal bool EticaretStokGonderimi { get; set; }
        internal bool EticaretTicimaxStokGonderimi { get; set; }
        internal bool EticaretSiparisCekme { get; set; }
        internal bool EticaretUrunCekme { get; set; }
        internal bool EticaretFaturaAktarim { get; set; }
        internal bool EticaretUrunAktarma { get; set; }
        internal bool EticaretIadeCekme { get; set; }
        /// <summary>
        /// Both codes start as "0" rather than null.
        /// </summary>
        internal string EticaretSiparisAmbarKodu { get; set; } = "0";
        internal string EticaretIadeAmbarKodu { get; set; } = "0";
        internal System.Collections.Generic.List<ServisKurulumSatiri> KurulumSatirlari { get; set; } = new System.Collections.Generic.List<ServisKurulumSatiri>();

        internal sealed class SirketSecimi
        {
            internal bool Secili { get; set; }
            internal string SirketKodu { get; set; }
            internal string SirketAdi { get; set; }
        }
    }

    internal sealed class ServisKurulumSatiri
    {
        internal string ServisAdi { get; set; }
        internal bool TumSirketler { get; set; }
        internal string SirketAdi { get; set; }
        /// <summary>
        /// This list also starts empty rather than null.
        /// </summary>
        internal System.Collections.Generic.List<string> SirketKodlari { get; set; } = new System.Collections.Generic.List<string>();
    }

    /// <summary>
    /// Values start at 1, so an unset Kapsam property holds 0, which matches no named member.
    /// </summary>
    internal enum ServisKurulumKapsami
    {
        TekServisAll = 1,
        SirketBazliServisler = 2
    }

    /// <summary>
    /// Unset Tur holds 0, which likewise matches no member.
    /// </summary>
    internal enum ServisKurulumTuru
    {
        Banka = 1,
        Erp = 2,
        Eticaret = 3,
        UpdateManager = 4
    }
}
