using System.Runtime.CompilerServices;

using c1TEjrfko2yBchfER1;

namespace CHyFXJX1DbaT6W7QXQ
{
	internal partial class hhG4UigEvf2TPhlGcr
	{
        /// <summary>
        /// Rewrites a block of markup by running a fixed, ordered list of literal swaps and then
        /// three pattern passes over the whole string, returning the result. A null text throws at
        /// the first Replace call. An empty text passes through every step unchanged and comes back
        /// empty. Every step scans the entire string and builds a new one, so the cost grows with
        /// the number of steps (several hundred) times the length of the text. A step sees only the
        /// output of the steps before it, so moving, merging or deleting a step can change the
        /// final text even when each swap looks independent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public string fxbcr3KM6E(string text)
		{
			// String.Replace matches ordinally, so case and culture are not taken into account. It
			// replaces every non-overlapping occurrence, scanning from left to right in one pass.
			// A key that occurs inside its own replacement is therefore not expanded again within
			// that same step.
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(10056),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(10066));
			// Several search keys in this method map to this same replacement. Adding another key
			// for it only needs one more line, and the order among those lines matters only when
			// one key contains another.
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(38998),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(478));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39014),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39030));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39036),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39050));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39056),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(466));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39068),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(472));
			// Passing "" as the new value deletes every occurrence of the key. The search key
			// itself must never be null or empty, because Replace throws for either.
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(2172), "");
			// This step starts a long run of pairs whose replacements come back later in the
			// method. The lines from 247 and from 471 onward map other keys to these same outputs,
			// step for step in nearly the same order. If one output changes here, the matching
			// lines in those later runs need the same change, or equivalent inputs will produce
			// different text.
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39080),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39098));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39104),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39120));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39126),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39144));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39150),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39170));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39176),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39190));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39196),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39216));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39222),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39238));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39244),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39258));
			// The search key comes from a much lower index than its neighbours, but it still runs
			// at this exact point in the sequence. Only its position in this list affects the
			// order, not where its text is stored.
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(2302),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39264));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39270),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39286));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39292),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39310));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39316),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39330));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39336),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39350));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(2328),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39356));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39362),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39378));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39384),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39398));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39404),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39424));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39430),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39446));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39452),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39468));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39474),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39492));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39498),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39516));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39522),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39538));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39544),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39564));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39570),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39588));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39594),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39610));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39616),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39632));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39638),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39656));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39662),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39682));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39688),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39708));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39714),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39734));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39740),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39760));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39766),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39784));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39790),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39810));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39816),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39836));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39842),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39862));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39868),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39886));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39892),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39912));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39918),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39934));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39940),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39958));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39964),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39982));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39988),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40008));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40014),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40034));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40040),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40060));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40066),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40084));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40090),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40106));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40112),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40132));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40138),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40158));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40164),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40182));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40188),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40204));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40210),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40224));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40230),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40250));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40256),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40276));
			// This replacement is fetched from a lower index and is reused unchanged at lines 297
			// and 521. Those three steps must stay consistent with each other.
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40282),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(10700));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40302),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40320));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40326),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40346));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40352),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40368));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40374),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40394));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40400),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40420));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40426),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40446));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40452),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40470));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40476),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40492));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40498),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40518));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40524),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40542));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40548),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40566));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40572),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40592));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40598),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40618));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40624),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40642));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40648),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40668));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40674),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40690));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40696),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40714));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40720),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40738));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40744),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40764));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40770),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40790));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40796),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40816));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40822),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40840));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40846),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40862));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40868),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40888));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40894),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40914));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40920),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40938));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40944),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40960));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40966),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40980));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40986),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41006));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41012),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41032));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41038),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(10538));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41058),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41076));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41082),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41102));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41108),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41124));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41130),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41150));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41156),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41176));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41182),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41202));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41208),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41226));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41232),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41248));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41254),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41274));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41280),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41298));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41304),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41320));
			// This replacement is shared with lines 178, 342 and 402.
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41326),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(726));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41336),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41346));
			// This step reuses the same replacement as line 17, so two different keys produce
			// identical output from here on.
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41352),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(478));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41362),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41372));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41378),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(7018));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41388),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41398));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41404),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39050));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41414),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39030));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41424),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(7006));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41434),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(7012));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41444),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(496));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41454),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(28066));
			// From this line on, the replacements are short entries that the later runs reuse in
			// the same sequence, from 352 onward and from 354 onward.
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41464),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(160));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41474),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(2620));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41484),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(166));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41494),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(418));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41504),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(16560));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41514),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(21408));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41524),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(21834));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41534),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(21840));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41544),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(21846));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41554),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(21852));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41564),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(21858));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41574),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(21864));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41584),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(21870));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41594),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(21876));
			// Lines 144 to 149 write the same outputs as lines 20, 21 and 16, so text that reached
			// those outputs by either route is identical afterwards.
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41604),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(460));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41614),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(688));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41624),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(466));
			// Same output as line 16, and line 371 repeats the pair from line 16.
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41634),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(10066));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41644),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(472));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41654),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(490));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41664),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(15664));
			// From here to line 245, each key maps to its own replacement. Lines 375 to 469 repeat
			// these outputs in the same order from a second set of keys.
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41674),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41684));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41690),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41700));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41706),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41716));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41722),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41732));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41738),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41748));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41754),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41764));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41770),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41780));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41786),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41796));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41802),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41812));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41818),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41828));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41834),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41844));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41850),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41860));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41866),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41876));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41882),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41892));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41898),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41908));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41914),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41924));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41930),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41940));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41946),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41956));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41962),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41972));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41978),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41988));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41994),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42004));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42010),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42020));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42026),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42036));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42042),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(8118));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42052),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42062));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42068),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42078));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42084),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(22210));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42094),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(726));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42104),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(22216));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42114),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42124));
			// This replacement comes from a low index and is shared with line 405.
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42130),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(12538));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42140),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42150));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42156),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42166));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42172),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42182));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42188),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42198));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42204),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42214));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42220),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42230));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42236),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42246));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42252),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42262));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42268),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42278));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42284),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42294));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42300),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42310));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42316),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42326));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42332),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42342));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42348),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42358));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42364),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42374));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42380),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42390));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42396),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42406));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42412),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(16680));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42422),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(16632));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42432),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42442));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42448),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42458));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42464),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42474));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42480),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42490));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42496),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42506));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42512),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42522));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42528),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42538));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42544),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42554));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42560),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42570));
			// This replacement is shared with line 434.
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42576),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(484));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42586),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42596));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42602),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42612));
			// This step deletes its key outright. The same deletion pattern appears at line 437
			// for the parallel key.
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42618), "");
			// Same replacement as line 182, so two different keys end up as the same text.
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42628),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42150));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42638),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42648));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42654),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42664));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42670),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42680));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42686),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42696));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42702),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42712));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42718),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42728));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42734),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42744));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42750),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42760));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42766),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42776));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42782),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42792));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42798),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42808));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42814),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42824));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42830),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42840));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42846),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42856));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42862),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42872));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42878),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42888));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42894),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42904));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42910),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42920));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42926),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42936));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42942),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42952));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42958),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42968));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42974),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42984));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42990),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43000));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43006),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43016));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43022),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43032));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43038),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43048));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43054),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43064));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43070),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43080));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43086),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43096));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43102),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43112));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43118),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43128));
			// This deletion sits between the first run and the second. Anything it removes is gone
			// before the second run starts, so keys in that run can no longer match across it.
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43134), "");
			// A second run of keys mapping to the first run's outputs, in the same order as lines
			// 23 onward. Because these steps run later, they also act on any text the first run
			// produced that happens to contain these keys.
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43144),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39098));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43154),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39120));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43164),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39144));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43174),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39170));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43184),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39190));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43194),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39216));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43204),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39238));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43214),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39258));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43224),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39264));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43234),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39286));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43244),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39310));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43254),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39330));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43264),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39350));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43274),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39356));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43284),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39378));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43294),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39398));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43304),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39424));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43314),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39446));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43324),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39468));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43334),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39492));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43344),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39516));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43354),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39538));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43364),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39564));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43374),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39588));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43384),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39610));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43394),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39632));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43404),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39656));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43414),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39682));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43424),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39708));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43434),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39734));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43444),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39760));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43454),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39836));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43464),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39862));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43474),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39886));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43484),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39912));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43494),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39934));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43504),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39958));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43514),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39982));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43524),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40008));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43534),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40034));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43544),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40060));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43554),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40084));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43564),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40106));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43574),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40132));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43584),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40158));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43594),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40182));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43604),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40204));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43614),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40224));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43624),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40250));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43634),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40276));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43644),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(10700));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43654),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40320));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43664),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40346));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43674),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40368));
			// This replacement matches line 54's output, although its neighbours follow the line
			// 76–78 order. Keeping the position matters if either key can occur inside the other.
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43684),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39784));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43694),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40394));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43704),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40420));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43714),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40446));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43724),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40470));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43734),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40492));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43744),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40518));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43754),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40542));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43764),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40566));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43774),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40592));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43784),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40618));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43794),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40642));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43804),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40668));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43814),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40690));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43824),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40714));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43834),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40738));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43844),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40764));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43854),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40790));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43864),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40816));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43874),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40840));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43884),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40862));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43894),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40888));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43904),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40914));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43914),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40938));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43924),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40960));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43934),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40980));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43944),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41006));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43954),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41032));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43964),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(10538));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43974),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41076));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43984),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41102));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43994),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41124));
			// This replacement is the output of line 55, placed here between the outputs of lines
			// 109 and 110.
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44004),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39810));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44014),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41150));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44024),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41176));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44034),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41202));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44044),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41226));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44054),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41248));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44064),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41274));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44074),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41298));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44084),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41320));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44094),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(726));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44104),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41346));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44114),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(478));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44124),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41372));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44134),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(7018));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44144),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(10066));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44154),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39050));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44164),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39030));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44174),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(7006));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44184),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(7012));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44194),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(496));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44204),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(28066));
			// This key is fetched from a lower index than its neighbours but still runs at this
			// point. Its output is the same as lines 130 and 355's counterpart.
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(20586),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(160));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44214),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(2620));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(10294),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(166));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44224),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(418));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44234),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(16560));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44244),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(21408));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44254),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(21834));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44264),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(21840));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44274),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(21846));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44284),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(21852));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44294),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(21858));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44304),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(21864));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44314),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(21870));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44324),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(21876));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44334),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(460));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44344),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(688));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44354),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(466));
			// Same pair as line 16. It runs again here, after many intervening steps, so any
			// occurrence of this key that those steps produced is also rewritten.
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(10056),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(10066));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44364),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(472));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(10364),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(490));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44374),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(15664));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44384),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41684));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44394),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41700));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44404),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41716));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44414),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41732));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44424),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41748));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44434),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41764));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44444),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41780));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44454),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41796));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44464),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41812));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44474),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41828));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44484),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41844));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44494),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41860));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44504),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41876));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44514),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41892));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44524),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41908));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44534),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41924));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44544),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41940));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44554),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41956));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44564),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41972));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44574),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41988));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44584),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42004));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44594),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42020));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44604),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42036));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44614),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(8118));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44624),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42062));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44634),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42078));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44644),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(22210));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44654),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(726));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44664),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(22216));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44674),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42124));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(10354),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(12538));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44684),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42150));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44694),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42166));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44704),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42182));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44714),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42198));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44724),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42214));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44734),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42230));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44744),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42246));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44754),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42262));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44764),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42278));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44774),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42294));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44784),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42310));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44794),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42326));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44804),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42342));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44814),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42358));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44824),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42374));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44834),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42390));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44844),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42406));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44854),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(16680));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44864),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(16632));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44874),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42442));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44884),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42458));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44894),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42474));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44904),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42490));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44914),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42506));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44924),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42522));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44934),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42538));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44944),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42554));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44954),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42570));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44964),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(484));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44974),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42596));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44984),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42612));
			// This deletion pairs with line 213 in the first run.
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(44994), "");
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45004),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42150));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45014),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42648));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45024),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42664));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45034),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42680));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45044),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42696));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45054),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42712));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45064),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42728));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45074),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42744));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45084),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42760));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45094),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42776));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45104),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42792));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45114),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42808));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45124),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42824));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45134),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42840));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45144),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42856));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45154),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42872));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45164),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42888));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45174),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42904));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45184),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42920));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45194),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42936));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45204),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42952));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45214),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42968));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45224),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(42984));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45234),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43000));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45244),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43016));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45254),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43032));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45264),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43048));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45274),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43064));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45284),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43080));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45294),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43096));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45304),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43112));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45314),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(43128));
			// This deletion separates the second run from the third, just as line 246 separates
			// the first from the second.
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(10254), "");
			// A third run of keys mapping to the same outputs as lines 23 and 247 onward. Some of
			// its keys come from low indexes (lines 504 and 536), but each still runs at its
			// listed position.
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45324),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39098));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45334),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39120));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45344),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39144));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45354),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39170));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45364),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39190));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45374),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39216));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45384),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39238));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45394),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39258));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45404),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39264));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45414),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39286));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45424),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39310));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45434),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39330));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45444),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39350));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45454),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39356));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45464),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39378));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45474),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39398));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45484),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39424));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45494),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39446));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45504),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39468));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45514),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39492));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45524),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39516));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45534),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39538));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45544),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39564));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45554),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39588));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45564),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39610));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45574),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39632));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45584),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39656));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45594),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39682));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45604),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39708));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45614),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39734));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45624),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39760));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45634),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39836));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45644),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39862));
			// This step writes the same text that line 566 later deletes. Output produced here, at
			// line 58 and at line 280 does not survive to the return value.
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(10304),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39886));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45654),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39912));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45664),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39934));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45674),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39958));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45684),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39982));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45694),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40008));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45704),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40034));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45714),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40060));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45724),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40084));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45734),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40106));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45744),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40132));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45754),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40158));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45764),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40182));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45774),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40204));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45784),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40224));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45794),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40250));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45804),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40276));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45814),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(10700));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45824),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40320));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45834),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40346));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45844),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40368));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45854),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39784));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45864),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40394));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45874),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40420));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45884),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40446));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45894),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40470));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45904),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40492));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45914),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40518));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45924),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40542));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45934),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40566));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45944),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40592));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45954),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40618));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(10314),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40642));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45964),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40668));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45974),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40690));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45984),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40714));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(45994),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40738));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(46004),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40764));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(46014),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40790));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(46024),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40816));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(46034),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40840));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(46044),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40862));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(46054),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40888));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(46064),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40914));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(46074),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40938));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(46084),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40960));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(46094),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(40980));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(46104),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41006));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(46114),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41032));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(46124),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(10538));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(46134),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41076));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(46144),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41102));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(46154),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41124));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(46164),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39810));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(46174),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41150));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(46184),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41176));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(46194),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41202));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(46204),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41226));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(46214),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41248));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(46224),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41274));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(46234),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41298));
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(46244),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(41320));
			// This deletes every occurrence of a value that lines 58, 280 and 504 wrote as a
			// replacement. Those swaps therefore only affect how later steps match, not the final
			// string. Moving this line earlier would change that.
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(39886), "");
			// These final literal deletions run before the pattern passes, so the patterns never
			// see the removed text.
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(10384), "");
			text = text.Replace(jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(10086), "");
			// The pattern passes run only after all the literal swaps, so their patterns match the
			// rewritten text, not the input. IgnoreCase makes letters match in either case.
			// Singleline lets '.' match newlines, so a match can span line breaks. No timeout is
			// passed, so the static Regex.Replace uses the process-wide default. A pattern or
			// replacement that is invalid throws here at run time, because these strings are not
			// checked at compile time.
			text = System.Text.RegularExpressions.Regex.Replace(text, jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(46254),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(46280),System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Singleline);
			// The second pass sees the output of the first, so reordering these three passes can
			// change the result.
			text = System.Text.RegularExpressions.Regex.Replace(text, jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(46294),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(46320),System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Singleline);
			// The last pass operates on everything the earlier steps have produced. Its output is
			// returned without any further change.
			text = System.Text.RegularExpressions.Regex.Replace(text, jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(46334),jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(46360),System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Singleline);
			// The caller always receives a new string reference built by the steps above, even
			// when nothing matched.
			return text;
		}
	}
}
