/*
 * Rewrites a rich-text string by passing it through a long, fixed sequence of literal
 * substitutions and deletions, followed by three case-insensitive regular-expression rewrites, and
 * returns the result. Search and replacement texts are fetched from StringTable by integer index
 * as each step runs, and CleanRichText reads no instance state. Most substitutions sit in three
 * long runs in which different keys map onto one shared set of outputs. Each step sees the text
 * left by every earlier step, so order matters throughout: a later step can rewrite or delete what
 * an earlier one inserted.
 */
namespace NsfConverter
{
	internal partial class DxlHelper
	{
		/// <summary>
		/// Strings are immutable, so reassigning the parameter at each step leaves the caller's
		/// string unchanged, and only the returned value carries the edits. A null argument throws
		/// NullReferenceException at the first Replace. Each literal step uses
		/// string.Replace(string, string). That overload compares ordinally, so matches are exact
		/// and case-sensitive. It replaces every non-overlapping occurrence found while scanning
		/// left to right, and it does not rescan text it has just inserted within the same call.
		/// </summary>
		public string CleanRichText(string text)
		{
			// A worked case of that rule: with a key "aa" and the text "aaa", the match at
			// position 0 is replaced and the scan resumes at position 2. The result is the
			// replacement followed by "a", and the overlapping match that starts at position 1 is
			// never tried. Every literal step below behaves the same way.
			text = text.Replace(StringTable.Get(10056),StringTable.Get(10066));
			// Each step is a full pass over the current string, so cost grows with text length
			// times the number of steps. With roughly six hundred passes before the regex stage, a
			// long input is scanned many times. A step whose key does not occur leaves the text as
			// it was.
			text = text.Replace(StringTable.Get(38998),StringTable.Get(478));
			// This output is written again by one later step in the first run and by one in the
			// second run, each for a different key. Editing the entry at 39030 therefore changes
			// all three results together. Editing only this line's key changes just this one
			// mapping.
			text = text.Replace(StringTable.Get(39014),StringTable.Get(39030));
			text = text.Replace(StringTable.Get(39036),StringTable.Get(39050));
			text = text.Replace(StringTable.Get(39056),StringTable.Get(466));
			text = text.Replace(StringTable.Get(39068),StringTable.Get(472));
			// An empty replacement removes every occurrence of the key. The characters on either
			// side of a removed key become adjacent and can then match a later key. For example,
			// deleting "x" from "axb" leaves "ab", which a later step keyed on "ab" would then
			// rewrite.
			text = text.Replace(StringTable.Get(2172), "");
			// This step starts a long run of pairs whose replacements come back later in the
			// method. The second and third runs below map other keys to these same outputs,
			// step for step in nearly the same order. If one output changes here, the matching
			// lines in those later runs need the same change, or equivalent inputs will produce
			// different text.
			text = text.Replace(StringTable.Get(39080),StringTable.Get(39098));
			// Order among these steps matters whenever one key contains another, or an earlier
			// output contains a later key. For example, if one step turns "ab" into "c" and a
			// later step turns "c" into "d", the text "abab" ends as "dd". With the two steps
			// swapped it ends as "cc". Reordering lines in any run can change results even though
			// each line looks independent.
			text = text.Replace(StringTable.Get(39104),StringTable.Get(39120));
			text = text.Replace(StringTable.Get(39126),StringTable.Get(39144));
			text = text.Replace(StringTable.Get(39150),StringTable.Get(39170));
			text = text.Replace(StringTable.Get(39176),StringTable.Get(39190));
			text = text.Replace(StringTable.Get(39196),StringTable.Get(39216));
			text = text.Replace(StringTable.Get(39222),StringTable.Get(39238));
			text = text.Replace(StringTable.Get(39244),StringTable.Get(39258));
			// This key, like the one a few steps below, comes from a much lower index than its
			// neighbours. Lookups go by index alone, so an entry's place in the table has no
			// effect on when it is applied. Only its position in this sequence decides that.
			text = text.Replace(StringTable.Get(2302),StringTable.Get(39264));
			text = text.Replace(StringTable.Get(39270),StringTable.Get(39286));
			text = text.Replace(StringTable.Get(39292),StringTable.Get(39310));
			text = text.Replace(StringTable.Get(39316),StringTable.Get(39330));
			text = text.Replace(StringTable.Get(39336),StringTable.Get(39350));
			text = text.Replace(StringTable.Get(2328),StringTable.Get(39356));
			text = text.Replace(StringTable.Get(39362),StringTable.Get(39378));
			text = text.Replace(StringTable.Get(39384),StringTable.Get(39398));
			text = text.Replace(StringTable.Get(39404),StringTable.Get(39424));
			text = text.Replace(StringTable.Get(39430),StringTable.Get(39446));
			text = text.Replace(StringTable.Get(39452),StringTable.Get(39468));
			text = text.Replace(StringTable.Get(39474),StringTable.Get(39492));
			text = text.Replace(StringTable.Get(39498),StringTable.Get(39516));
			text = text.Replace(StringTable.Get(39522),StringTable.Get(39538));
			text = text.Replace(StringTable.Get(39544),StringTable.Get(39564));
			text = text.Replace(StringTable.Get(39570),StringTable.Get(39588));
			text = text.Replace(StringTable.Get(39594),StringTable.Get(39610));
			text = text.Replace(StringTable.Get(39616),StringTable.Get(39632));
			text = text.Replace(StringTable.Get(39638),StringTable.Get(39656));
			text = text.Replace(StringTable.Get(39662),StringTable.Get(39682));
			text = text.Replace(StringTable.Get(39688),StringTable.Get(39708));
			text = text.Replace(StringTable.Get(39714),StringTable.Get(39734));
			text = text.Replace(StringTable.Get(39740),StringTable.Get(39760));
			// The second and third runs write this output, and the next step's output, at a later
			// point in their lists rather than at this position. When changing either pair here,
			// find the matching lines in both later runs by output index, not by position.
			text = text.Replace(StringTable.Get(39766),StringTable.Get(39784));
			text = text.Replace(StringTable.Get(39790),StringTable.Get(39810));
			text = text.Replace(StringTable.Get(39816),StringTable.Get(39836));
			text = text.Replace(StringTable.Get(39842),StringTable.Get(39862));
			// The output written here is removed again by the deletion that follows the third run.
			// Until then it is ordinary text, so a later key that overlaps it together with its
			// neighbours can still match and consume it before that deletion runs.
			text = text.Replace(StringTable.Get(39868),StringTable.Get(39886));
			text = text.Replace(StringTable.Get(39892),StringTable.Get(39912));
			text = text.Replace(StringTable.Get(39918),StringTable.Get(39934));
			text = text.Replace(StringTable.Get(39940),StringTable.Get(39958));
			text = text.Replace(StringTable.Get(39964),StringTable.Get(39982));
			text = text.Replace(StringTable.Get(39988),StringTable.Get(40008));
			text = text.Replace(StringTable.Get(40014),StringTable.Get(40034));
			text = text.Replace(StringTable.Get(40040),StringTable.Get(40060));
			text = text.Replace(StringTable.Get(40066),StringTable.Get(40084));
			text = text.Replace(StringTable.Get(40090),StringTable.Get(40106));
			text = text.Replace(StringTable.Get(40112),StringTable.Get(40132));
			text = text.Replace(StringTable.Get(40138),StringTable.Get(40158));
			text = text.Replace(StringTable.Get(40164),StringTable.Get(40182));
			text = text.Replace(StringTable.Get(40188),StringTable.Get(40204));
			text = text.Replace(StringTable.Get(40210),StringTable.Get(40224));
			text = text.Replace(StringTable.Get(40230),StringTable.Get(40250));
			text = text.Replace(StringTable.Get(40256),StringTable.Get(40276));
			// This replacement is fetched from a lower index and is reused unchanged in the second
			// and third runs. Those three steps must stay consistent with each other.
			text = text.Replace(StringTable.Get(40282),StringTable.Get(10700));
			text = text.Replace(StringTable.Get(40302),StringTable.Get(40320));
			text = text.Replace(StringTable.Get(40326),StringTable.Get(40346));
			text = text.Replace(StringTable.Get(40352),StringTable.Get(40368));
			text = text.Replace(StringTable.Get(40374),StringTable.Get(40394));
			text = text.Replace(StringTable.Get(40400),StringTable.Get(40420));
			text = text.Replace(StringTable.Get(40426),StringTable.Get(40446));
			text = text.Replace(StringTable.Get(40452),StringTable.Get(40470));
			text = text.Replace(StringTable.Get(40476),StringTable.Get(40492));
			text = text.Replace(StringTable.Get(40498),StringTable.Get(40518));
			text = text.Replace(StringTable.Get(40524),StringTable.Get(40542));
			text = text.Replace(StringTable.Get(40548),StringTable.Get(40566));
			text = text.Replace(StringTable.Get(40572),StringTable.Get(40592));
			text = text.Replace(StringTable.Get(40598),StringTable.Get(40618));
			text = text.Replace(StringTable.Get(40624),StringTable.Get(40642));
			text = text.Replace(StringTable.Get(40648),StringTable.Get(40668));
			text = text.Replace(StringTable.Get(40674),StringTable.Get(40690));
			text = text.Replace(StringTable.Get(40696),StringTable.Get(40714));
			text = text.Replace(StringTable.Get(40720),StringTable.Get(40738));
			text = text.Replace(StringTable.Get(40744),StringTable.Get(40764));
			text = text.Replace(StringTable.Get(40770),StringTable.Get(40790));
			text = text.Replace(StringTable.Get(40796),StringTable.Get(40816));
			text = text.Replace(StringTable.Get(40822),StringTable.Get(40840));
			text = text.Replace(StringTable.Get(40846),StringTable.Get(40862));
			text = text.Replace(StringTable.Get(40868),StringTable.Get(40888));
			text = text.Replace(StringTable.Get(40894),StringTable.Get(40914));
			text = text.Replace(StringTable.Get(40920),StringTable.Get(40938));
			text = text.Replace(StringTable.Get(40944),StringTable.Get(40960));
			text = text.Replace(StringTable.Get(40966),StringTable.Get(40980));
			text = text.Replace(StringTable.Get(40986),StringTable.Get(41006));
			text = text.Replace(StringTable.Get(41012),StringTable.Get(41032));
			// This output is fetched from a low index rather than from the one just above its key.
			// The matching steps of the second and third runs write it again, so those three keys
			// all end as one text.
			text = text.Replace(StringTable.Get(41038),StringTable.Get(10538));
			text = text.Replace(StringTable.Get(41058),StringTable.Get(41076));
			text = text.Replace(StringTable.Get(41082),StringTable.Get(41102));
			text = text.Replace(StringTable.Get(41108),StringTable.Get(41124));
			text = text.Replace(StringTable.Get(41130),StringTable.Get(41150));
			text = text.Replace(StringTable.Get(41156),StringTable.Get(41176));
			text = text.Replace(StringTable.Get(41182),StringTable.Get(41202));
			text = text.Replace(StringTable.Get(41208),StringTable.Get(41226));
			text = text.Replace(StringTable.Get(41232),StringTable.Get(41248));
			text = text.Replace(StringTable.Get(41254),StringTable.Get(41274));
			text = text.Replace(StringTable.Get(41280),StringTable.Get(41298));
			text = text.Replace(StringTable.Get(41304),StringTable.Get(41320));
			// This replacement is shared with three later steps.
			text = text.Replace(StringTable.Get(41326),StringTable.Get(726));
			// As with most first-run steps, the output is fetched from an index just above the
			// key. Only the second run writes it again; the third run has no step with this
			// output.
			text = text.Replace(StringTable.Get(41336),StringTable.Get(41346));
			// This step reuses the same replacement as the second step, so two different keys produce
			// identical output from here on.
			text = text.Replace(StringTable.Get(41352),StringTable.Get(478));
			text = text.Replace(StringTable.Get(41362),StringTable.Get(41372));
			// The outputs in this stretch come from scattered low indexes, and the second run
			// writes them again one for one. The third run has no steps with these outputs, so its
			// keys never reach them.
			text = text.Replace(StringTable.Get(41378),StringTable.Get(7018));
			text = text.Replace(StringTable.Get(41388),StringTable.Get(41398));
			text = text.Replace(StringTable.Get(41404),StringTable.Get(39050));
			text = text.Replace(StringTable.Get(41414),StringTable.Get(39030));
			text = text.Replace(StringTable.Get(41424),StringTable.Get(7006));
			text = text.Replace(StringTable.Get(41434),StringTable.Get(7012));
			text = text.Replace(StringTable.Get(41444),StringTable.Get(496));
			text = text.Replace(StringTable.Get(41454),StringTable.Get(28066));
			// From this line on, the replacements are short entries that the second run reuses in
			// the same sequence.
			text = text.Replace(StringTable.Get(41464),StringTable.Get(160));
			text = text.Replace(StringTable.Get(41474),StringTable.Get(2620));
			text = text.Replace(StringTable.Get(41484),StringTable.Get(166));
			text = text.Replace(StringTable.Get(41494),StringTable.Get(418));
			text = text.Replace(StringTable.Get(41504),StringTable.Get(16560));
			// The outputs from here to the end of this group are consecutive low entries, reused
			// in the same order by the second run. Each Replace sees only the text as it stands at
			// that point. So if an output here contains a later key of this group, that later step
			// rewrites it again.
			text = text.Replace(StringTable.Get(41514),StringTable.Get(21408));
			text = text.Replace(StringTable.Get(41524),StringTable.Get(21834));
			text = text.Replace(StringTable.Get(41534),StringTable.Get(21840));
			text = text.Replace(StringTable.Get(41544),StringTable.Get(21846));
			text = text.Replace(StringTable.Get(41554),StringTable.Get(21852));
			text = text.Replace(StringTable.Get(41564),StringTable.Get(21858));
			text = text.Replace(StringTable.Get(41574),StringTable.Get(21864));
			text = text.Replace(StringTable.Get(41584),StringTable.Get(21870));
			text = text.Replace(StringTable.Get(41594),StringTable.Get(21876));
			// Some of the next steps write the same outputs as the first, fifth and sixth steps, so text that reached
			// those outputs by either route is identical afterwards.
			text = text.Replace(StringTable.Get(41604),StringTable.Get(460));
			text = text.Replace(StringTable.Get(41614),StringTable.Get(688));
			text = text.Replace(StringTable.Get(41624),StringTable.Get(466));
			// Same output as the first step, whose pair the second run repeats.
			text = text.Replace(StringTable.Get(41634),StringTable.Get(10066));
			text = text.Replace(StringTable.Get(41644),StringTable.Get(472));
			text = text.Replace(StringTable.Get(41654),StringTable.Get(490));
			text = text.Replace(StringTable.Get(41664),StringTable.Get(15664));
			// In this block most replacements are fetched from an index just above their key, and
			// a few steps write shared low-index outputs instead. The second run writes these same
			// outputs for its own keys, so changing an output entry here affects both runs at
			// once.
			text = text.Replace(StringTable.Get(41674),StringTable.Get(41684));
			text = text.Replace(StringTable.Get(41690),StringTable.Get(41700));
			text = text.Replace(StringTable.Get(41706),StringTable.Get(41716));
			text = text.Replace(StringTable.Get(41722),StringTable.Get(41732));
			text = text.Replace(StringTable.Get(41738),StringTable.Get(41748));
			text = text.Replace(StringTable.Get(41754),StringTable.Get(41764));
			text = text.Replace(StringTable.Get(41770),StringTable.Get(41780));
			text = text.Replace(StringTable.Get(41786),StringTable.Get(41796));
			text = text.Replace(StringTable.Get(41802),StringTable.Get(41812));
			text = text.Replace(StringTable.Get(41818),StringTable.Get(41828));
			text = text.Replace(StringTable.Get(41834),StringTable.Get(41844));
			text = text.Replace(StringTable.Get(41850),StringTable.Get(41860));
			text = text.Replace(StringTable.Get(41866),StringTable.Get(41876));
			text = text.Replace(StringTable.Get(41882),StringTable.Get(41892));
			text = text.Replace(StringTable.Get(41898),StringTable.Get(41908));
			text = text.Replace(StringTable.Get(41914),StringTable.Get(41924));
			text = text.Replace(StringTable.Get(41930),StringTable.Get(41940));
			text = text.Replace(StringTable.Get(41946),StringTable.Get(41956));
			text = text.Replace(StringTable.Get(41962),StringTable.Get(41972));
			text = text.Replace(StringTable.Get(41978),StringTable.Get(41988));
			text = text.Replace(StringTable.Get(41994),StringTable.Get(42004));
			text = text.Replace(StringTable.Get(42010),StringTable.Get(42020));
			text = text.Replace(StringTable.Get(42026),StringTable.Get(42036));
			text = text.Replace(StringTable.Get(42042),StringTable.Get(8118));
			text = text.Replace(StringTable.Get(42052),StringTable.Get(42062));
			text = text.Replace(StringTable.Get(42068),StringTable.Get(42078));
			text = text.Replace(StringTable.Get(42084),StringTable.Get(22210));
			text = text.Replace(StringTable.Get(42094),StringTable.Get(726));
			text = text.Replace(StringTable.Get(42104),StringTable.Get(22216));
			text = text.Replace(StringTable.Get(42114),StringTable.Get(42124));
			// This replacement comes from a low index and is shared with its counterpart in the second run.
			text = text.Replace(StringTable.Get(42130),StringTable.Get(12538));
			text = text.Replace(StringTable.Get(42140),StringTable.Get(42150));
			text = text.Replace(StringTable.Get(42156),StringTable.Get(42166));
			text = text.Replace(StringTable.Get(42172),StringTable.Get(42182));
			text = text.Replace(StringTable.Get(42188),StringTable.Get(42198));
			text = text.Replace(StringTable.Get(42204),StringTable.Get(42214));
			text = text.Replace(StringTable.Get(42220),StringTable.Get(42230));
			text = text.Replace(StringTable.Get(42236),StringTable.Get(42246));
			text = text.Replace(StringTable.Get(42252),StringTable.Get(42262));
			text = text.Replace(StringTable.Get(42268),StringTable.Get(42278));
			text = text.Replace(StringTable.Get(42284),StringTable.Get(42294));
			text = text.Replace(StringTable.Get(42300),StringTable.Get(42310));
			text = text.Replace(StringTable.Get(42316),StringTable.Get(42326));
			text = text.Replace(StringTable.Get(42332),StringTable.Get(42342));
			text = text.Replace(StringTable.Get(42348),StringTable.Get(42358));
			text = text.Replace(StringTable.Get(42364),StringTable.Get(42374));
			text = text.Replace(StringTable.Get(42380),StringTable.Get(42390));
			text = text.Replace(StringTable.Get(42396),StringTable.Get(42406));
			// Two low-index outputs in a row, each written again by the second run in the same
			// order. Keeping the pair in this order matters if either key occurs inside the
			// other's output.
			text = text.Replace(StringTable.Get(42412),StringTable.Get(16680));
			text = text.Replace(StringTable.Get(42422),StringTable.Get(16632));
			text = text.Replace(StringTable.Get(42432),StringTable.Get(42442));
			text = text.Replace(StringTable.Get(42448),StringTable.Get(42458));
			text = text.Replace(StringTable.Get(42464),StringTable.Get(42474));
			text = text.Replace(StringTable.Get(42480),StringTable.Get(42490));
			text = text.Replace(StringTable.Get(42496),StringTable.Get(42506));
			text = text.Replace(StringTable.Get(42512),StringTable.Get(42522));
			text = text.Replace(StringTable.Get(42528),StringTable.Get(42538));
			text = text.Replace(StringTable.Get(42544),StringTable.Get(42554));
			text = text.Replace(StringTable.Get(42560),StringTable.Get(42570));
			// This replacement is shared with its counterpart in the second run.
			text = text.Replace(StringTable.Get(42576),StringTable.Get(484));
			text = text.Replace(StringTable.Get(42586),StringTable.Get(42596));
			text = text.Replace(StringTable.Get(42602),StringTable.Get(42612));
			// This step deletes its key outright. The same deletion pattern appears in the second run
			// for the parallel key.
			text = text.Replace(StringTable.Get(42618), "");
			// Same replacement as an earlier step of this run, so two different keys end up as the same text.
			text = text.Replace(StringTable.Get(42628),StringTable.Get(42150));
			text = text.Replace(StringTable.Get(42638),StringTable.Get(42648));
			text = text.Replace(StringTable.Get(42654),StringTable.Get(42664));
			text = text.Replace(StringTable.Get(42670),StringTable.Get(42680));
			text = text.Replace(StringTable.Get(42686),StringTable.Get(42696));
			text = text.Replace(StringTable.Get(42702),StringTable.Get(42712));
			text = text.Replace(StringTable.Get(42718),StringTable.Get(42728));
			text = text.Replace(StringTable.Get(42734),StringTable.Get(42744));
			text = text.Replace(StringTable.Get(42750),StringTable.Get(42760));
			text = text.Replace(StringTable.Get(42766),StringTable.Get(42776));
			text = text.Replace(StringTable.Get(42782),StringTable.Get(42792));
			text = text.Replace(StringTable.Get(42798),StringTable.Get(42808));
			text = text.Replace(StringTable.Get(42814),StringTable.Get(42824));
			text = text.Replace(StringTable.Get(42830),StringTable.Get(42840));
			text = text.Replace(StringTable.Get(42846),StringTable.Get(42856));
			text = text.Replace(StringTable.Get(42862),StringTable.Get(42872));
			text = text.Replace(StringTable.Get(42878),StringTable.Get(42888));
			text = text.Replace(StringTable.Get(42894),StringTable.Get(42904));
			text = text.Replace(StringTable.Get(42910),StringTable.Get(42920));
			text = text.Replace(StringTable.Get(42926),StringTable.Get(42936));
			text = text.Replace(StringTable.Get(42942),StringTable.Get(42952));
			text = text.Replace(StringTable.Get(42958),StringTable.Get(42968));
			text = text.Replace(StringTable.Get(42974),StringTable.Get(42984));
			text = text.Replace(StringTable.Get(42990),StringTable.Get(43000));
			text = text.Replace(StringTable.Get(43006),StringTable.Get(43016));
			text = text.Replace(StringTable.Get(43022),StringTable.Get(43032));
			text = text.Replace(StringTable.Get(43038),StringTable.Get(43048));
			text = text.Replace(StringTable.Get(43054),StringTable.Get(43064));
			text = text.Replace(StringTable.Get(43070),StringTable.Get(43080));
			text = text.Replace(StringTable.Get(43086),StringTable.Get(43096));
			text = text.Replace(StringTable.Get(43102),StringTable.Get(43112));
			text = text.Replace(StringTable.Get(43118),StringTable.Get(43128));
			// This deletion closes the first run. Because it follows every first-run substitution,
			// it also removes any copy of this key that those substitutions inserted. Copies
			// inserted later by the second or third run are not removed by this step.
			text = text.Replace(StringTable.Get(43134), "");
			// A second run of keys mapping to the first run's outputs, in the same order as the
			// first run. Because these steps run later, they also act on any text the first run
			// produced that happens to contain these keys.
			text = text.Replace(StringTable.Get(43144),StringTable.Get(39098));
			// Second-run keys are applied after the whole first run, so a match can straddle text
			// the first run wrote. For example, if the first run left "x" and "y" side by side
			// from two separate keys and this key were "xy", the pair would be rewritten here,
			// although no single input key contained it.
			text = text.Replace(StringTable.Get(43154),StringTable.Get(39120));
			text = text.Replace(StringTable.Get(43164),StringTable.Get(39144));
			text = text.Replace(StringTable.Get(43174),StringTable.Get(39170));
			text = text.Replace(StringTable.Get(43184),StringTable.Get(39190));
			text = text.Replace(StringTable.Get(43194),StringTable.Get(39216));
			text = text.Replace(StringTable.Get(43204),StringTable.Get(39238));
			text = text.Replace(StringTable.Get(43214),StringTable.Get(39258));
			text = text.Replace(StringTable.Get(43224),StringTable.Get(39264));
			text = text.Replace(StringTable.Get(43234),StringTable.Get(39286));
			text = text.Replace(StringTable.Get(43244),StringTable.Get(39310));
			text = text.Replace(StringTable.Get(43254),StringTable.Get(39330));
			text = text.Replace(StringTable.Get(43264),StringTable.Get(39350));
			text = text.Replace(StringTable.Get(43274),StringTable.Get(39356));
			text = text.Replace(StringTable.Get(43284),StringTable.Get(39378));
			text = text.Replace(StringTable.Get(43294),StringTable.Get(39398));
			text = text.Replace(StringTable.Get(43304),StringTable.Get(39424));
			text = text.Replace(StringTable.Get(43314),StringTable.Get(39446));
			text = text.Replace(StringTable.Get(43324),StringTable.Get(39468));
			text = text.Replace(StringTable.Get(43334),StringTable.Get(39492));
			text = text.Replace(StringTable.Get(43344),StringTable.Get(39516));
			text = text.Replace(StringTable.Get(43354),StringTable.Get(39538));
			text = text.Replace(StringTable.Get(43364),StringTable.Get(39564));
			text = text.Replace(StringTable.Get(43374),StringTable.Get(39588));
			text = text.Replace(StringTable.Get(43384),StringTable.Get(39610));
			text = text.Replace(StringTable.Get(43394),StringTable.Get(39632));
			text = text.Replace(StringTable.Get(43404),StringTable.Get(39656));
			text = text.Replace(StringTable.Get(43414),StringTable.Get(39682));
			text = text.Replace(StringTable.Get(43424),StringTable.Get(39708));
			text = text.Replace(StringTable.Get(43434),StringTable.Get(39734));
			text = text.Replace(StringTable.Get(43444),StringTable.Get(39760));
			// The two outputs that the first run writes at this point are skipped here and written
			// later in this run. A key mapped to either of them therefore runs after, not before,
			// the steps that follow this line.
			text = text.Replace(StringTable.Get(43454),StringTable.Get(39836));
			text = text.Replace(StringTable.Get(43464),StringTable.Get(39862));
			text = text.Replace(StringTable.Get(43474),StringTable.Get(39886));
			text = text.Replace(StringTable.Get(43484),StringTable.Get(39912));
			text = text.Replace(StringTable.Get(43494),StringTable.Get(39934));
			text = text.Replace(StringTable.Get(43504),StringTable.Get(39958));
			text = text.Replace(StringTable.Get(43514),StringTable.Get(39982));
			text = text.Replace(StringTable.Get(43524),StringTable.Get(40008));
			text = text.Replace(StringTable.Get(43534),StringTable.Get(40034));
			text = text.Replace(StringTable.Get(43544),StringTable.Get(40060));
			text = text.Replace(StringTable.Get(43554),StringTable.Get(40084));
			text = text.Replace(StringTable.Get(43564),StringTable.Get(40106));
			text = text.Replace(StringTable.Get(43574),StringTable.Get(40132));
			text = text.Replace(StringTable.Get(43584),StringTable.Get(40158));
			text = text.Replace(StringTable.Get(43594),StringTable.Get(40182));
			text = text.Replace(StringTable.Get(43604),StringTable.Get(40204));
			text = text.Replace(StringTable.Get(43614),StringTable.Get(40224));
			text = text.Replace(StringTable.Get(43624),StringTable.Get(40250));
			text = text.Replace(StringTable.Get(43634),StringTable.Get(40276));
			text = text.Replace(StringTable.Get(43644),StringTable.Get(10700));
			text = text.Replace(StringTable.Get(43654),StringTable.Get(40320));
			text = text.Replace(StringTable.Get(43664),StringTable.Get(40346));
			text = text.Replace(StringTable.Get(43674),StringTable.Get(40368));
			// The first run writes this replacement well before its neighbours' outputs, although
			// it sits between them here. Keeping the position matters if either key can occur inside the other.
			text = text.Replace(StringTable.Get(43684),StringTable.Get(39784));
			text = text.Replace(StringTable.Get(43694),StringTable.Get(40394));
			text = text.Replace(StringTable.Get(43704),StringTable.Get(40420));
			text = text.Replace(StringTable.Get(43714),StringTable.Get(40446));
			text = text.Replace(StringTable.Get(43724),StringTable.Get(40470));
			text = text.Replace(StringTable.Get(43734),StringTable.Get(40492));
			text = text.Replace(StringTable.Get(43744),StringTable.Get(40518));
			text = text.Replace(StringTable.Get(43754),StringTable.Get(40542));
			text = text.Replace(StringTable.Get(43764),StringTable.Get(40566));
			text = text.Replace(StringTable.Get(43774),StringTable.Get(40592));
			text = text.Replace(StringTable.Get(43784),StringTable.Get(40618));
			text = text.Replace(StringTable.Get(43794),StringTable.Get(40642));
			text = text.Replace(StringTable.Get(43804),StringTable.Get(40668));
			text = text.Replace(StringTable.Get(43814),StringTable.Get(40690));
			text = text.Replace(StringTable.Get(43824),StringTable.Get(40714));
			text = text.Replace(StringTable.Get(43834),StringTable.Get(40738));
			text = text.Replace(StringTable.Get(43844),StringTable.Get(40764));
			text = text.Replace(StringTable.Get(43854),StringTable.Get(40790));
			text = text.Replace(StringTable.Get(43864),StringTable.Get(40816));
			text = text.Replace(StringTable.Get(43874),StringTable.Get(40840));
			text = text.Replace(StringTable.Get(43884),StringTable.Get(40862));
			text = text.Replace(StringTable.Get(43894),StringTable.Get(40888));
			text = text.Replace(StringTable.Get(43904),StringTable.Get(40914));
			text = text.Replace(StringTable.Get(43914),StringTable.Get(40938));
			text = text.Replace(StringTable.Get(43924),StringTable.Get(40960));
			text = text.Replace(StringTable.Get(43934),StringTable.Get(40980));
			text = text.Replace(StringTable.Get(43944),StringTable.Get(41006));
			text = text.Replace(StringTable.Get(43954),StringTable.Get(41032));
			text = text.Replace(StringTable.Get(43964),StringTable.Get(10538));
			text = text.Replace(StringTable.Get(43974),StringTable.Get(41076));
			text = text.Replace(StringTable.Get(43984),StringTable.Get(41102));
			text = text.Replace(StringTable.Get(43994),StringTable.Get(41124));
			// The first run also writes this replacement much earlier, placed here between the
			// outputs of two neighbouring steps.
			text = text.Replace(StringTable.Get(44004),StringTable.Get(39810));
			text = text.Replace(StringTable.Get(44014),StringTable.Get(41150));
			text = text.Replace(StringTable.Get(44024),StringTable.Get(41176));
			text = text.Replace(StringTable.Get(44034),StringTable.Get(41202));
			text = text.Replace(StringTable.Get(44044),StringTable.Get(41226));
			text = text.Replace(StringTable.Get(44054),StringTable.Get(41248));
			text = text.Replace(StringTable.Get(44064),StringTable.Get(41274));
			text = text.Replace(StringTable.Get(44074),StringTable.Get(41298));
			text = text.Replace(StringTable.Get(44084),StringTable.Get(41320));
			text = text.Replace(StringTable.Get(44094),StringTable.Get(726));
			text = text.Replace(StringTable.Get(44104),StringTable.Get(41346));
			text = text.Replace(StringTable.Get(44114),StringTable.Get(478));
			text = text.Replace(StringTable.Get(44124),StringTable.Get(41372));
			text = text.Replace(StringTable.Get(44134),StringTable.Get(7018));
			text = text.Replace(StringTable.Get(44144),StringTable.Get(10066));
			text = text.Replace(StringTable.Get(44154),StringTable.Get(39050));
			text = text.Replace(StringTable.Get(44164),StringTable.Get(39030));
			text = text.Replace(StringTable.Get(44174),StringTable.Get(7006));
			text = text.Replace(StringTable.Get(44184),StringTable.Get(7012));
			text = text.Replace(StringTable.Get(44194),StringTable.Get(496));
			text = text.Replace(StringTable.Get(44204),StringTable.Get(28066));
			// This key is fetched from a lower index than its neighbours but still runs at this
			// point. Its output is the same as its counterpart's in the first run.
			text = text.Replace(StringTable.Get(20586),StringTable.Get(160));
			text = text.Replace(StringTable.Get(44214),StringTable.Get(2620));
			// Another key taken from a low index. Like the one two steps above, it runs here only
			// because of its place in the list, and its output matches the first-run step at the
			// same position.
			text = text.Replace(StringTable.Get(10294),StringTable.Get(166));
			text = text.Replace(StringTable.Get(44224),StringTable.Get(418));
			text = text.Replace(StringTable.Get(44234),StringTable.Get(16560));
			text = text.Replace(StringTable.Get(44244),StringTable.Get(21408));
			text = text.Replace(StringTable.Get(44254),StringTable.Get(21834));
			text = text.Replace(StringTable.Get(44264),StringTable.Get(21840));
			text = text.Replace(StringTable.Get(44274),StringTable.Get(21846));
			text = text.Replace(StringTable.Get(44284),StringTable.Get(21852));
			text = text.Replace(StringTable.Get(44294),StringTable.Get(21858));
			text = text.Replace(StringTable.Get(44304),StringTable.Get(21864));
			text = text.Replace(StringTable.Get(44314),StringTable.Get(21870));
			text = text.Replace(StringTable.Get(44324),StringTable.Get(21876));
			text = text.Replace(StringTable.Get(44334),StringTable.Get(460));
			text = text.Replace(StringTable.Get(44344),StringTable.Get(688));
			text = text.Replace(StringTable.Get(44354),StringTable.Get(466));
			// Same pair as the first step. It runs again here, after many intervening steps, so any
			// occurrence of this key that those steps produced is also rewritten.
			text = text.Replace(StringTable.Get(10056),StringTable.Get(10066));
			text = text.Replace(StringTable.Get(44364),StringTable.Get(472));
			text = text.Replace(StringTable.Get(10364),StringTable.Get(490));
			text = text.Replace(StringTable.Get(44374),StringTable.Get(15664));
			text = text.Replace(StringTable.Get(44384),StringTable.Get(41684));
			text = text.Replace(StringTable.Get(44394),StringTable.Get(41700));
			text = text.Replace(StringTable.Get(44404),StringTable.Get(41716));
			text = text.Replace(StringTable.Get(44414),StringTable.Get(41732));
			text = text.Replace(StringTable.Get(44424),StringTable.Get(41748));
			text = text.Replace(StringTable.Get(44434),StringTable.Get(41764));
			text = text.Replace(StringTable.Get(44444),StringTable.Get(41780));
			text = text.Replace(StringTable.Get(44454),StringTable.Get(41796));
			text = text.Replace(StringTable.Get(44464),StringTable.Get(41812));
			text = text.Replace(StringTable.Get(44474),StringTable.Get(41828));
			text = text.Replace(StringTable.Get(44484),StringTable.Get(41844));
			text = text.Replace(StringTable.Get(44494),StringTable.Get(41860));
			text = text.Replace(StringTable.Get(44504),StringTable.Get(41876));
			text = text.Replace(StringTable.Get(44514),StringTable.Get(41892));
			text = text.Replace(StringTable.Get(44524),StringTable.Get(41908));
			text = text.Replace(StringTable.Get(44534),StringTable.Get(41924));
			text = text.Replace(StringTable.Get(44544),StringTable.Get(41940));
			text = text.Replace(StringTable.Get(44554),StringTable.Get(41956));
			text = text.Replace(StringTable.Get(44564),StringTable.Get(41972));
			text = text.Replace(StringTable.Get(44574),StringTable.Get(41988));
			text = text.Replace(StringTable.Get(44584),StringTable.Get(42004));
			text = text.Replace(StringTable.Get(44594),StringTable.Get(42020));
			text = text.Replace(StringTable.Get(44604),StringTable.Get(42036));
			text = text.Replace(StringTable.Get(44614),StringTable.Get(8118));
			text = text.Replace(StringTable.Get(44624),StringTable.Get(42062));
			text = text.Replace(StringTable.Get(44634),StringTable.Get(42078));
			text = text.Replace(StringTable.Get(44644),StringTable.Get(22210));
			text = text.Replace(StringTable.Get(44654),StringTable.Get(726));
			text = text.Replace(StringTable.Get(44664),StringTable.Get(22216));
			text = text.Replace(StringTable.Get(44674),StringTable.Get(42124));
			// This low-index key maps to the same low-index output as the matching first-run step,
			// so both keys end as the same text. Only the position of this line decides which
			// nearby keys can still see and rewrite that text afterwards.
			text = text.Replace(StringTable.Get(10354),StringTable.Get(12538));
			text = text.Replace(StringTable.Get(44684),StringTable.Get(42150));
			text = text.Replace(StringTable.Get(44694),StringTable.Get(42166));
			text = text.Replace(StringTable.Get(44704),StringTable.Get(42182));
			text = text.Replace(StringTable.Get(44714),StringTable.Get(42198));
			text = text.Replace(StringTable.Get(44724),StringTable.Get(42214));
			text = text.Replace(StringTable.Get(44734),StringTable.Get(42230));
			text = text.Replace(StringTable.Get(44744),StringTable.Get(42246));
			text = text.Replace(StringTable.Get(44754),StringTable.Get(42262));
			text = text.Replace(StringTable.Get(44764),StringTable.Get(42278));
			text = text.Replace(StringTable.Get(44774),StringTable.Get(42294));
			text = text.Replace(StringTable.Get(44784),StringTable.Get(42310));
			text = text.Replace(StringTable.Get(44794),StringTable.Get(42326));
			text = text.Replace(StringTable.Get(44804),StringTable.Get(42342));
			text = text.Replace(StringTable.Get(44814),StringTable.Get(42358));
			text = text.Replace(StringTable.Get(44824),StringTable.Get(42374));
			text = text.Replace(StringTable.Get(44834),StringTable.Get(42390));
			text = text.Replace(StringTable.Get(44844),StringTable.Get(42406));
			text = text.Replace(StringTable.Get(44854),StringTable.Get(16680));
			text = text.Replace(StringTable.Get(44864),StringTable.Get(16632));
			text = text.Replace(StringTable.Get(44874),StringTable.Get(42442));
			text = text.Replace(StringTable.Get(44884),StringTable.Get(42458));
			text = text.Replace(StringTable.Get(44894),StringTable.Get(42474));
			text = text.Replace(StringTable.Get(44904),StringTable.Get(42490));
			text = text.Replace(StringTable.Get(44914),StringTable.Get(42506));
			text = text.Replace(StringTable.Get(44924),StringTable.Get(42522));
			text = text.Replace(StringTable.Get(44934),StringTable.Get(42538));
			text = text.Replace(StringTable.Get(44944),StringTable.Get(42554));
			text = text.Replace(StringTable.Get(44954),StringTable.Get(42570));
			text = text.Replace(StringTable.Get(44964),StringTable.Get(484));
			text = text.Replace(StringTable.Get(44974),StringTable.Get(42596));
			text = text.Replace(StringTable.Get(44984),StringTable.Get(42612));
			// This deletion pairs with the one in the first run.
			text = text.Replace(StringTable.Get(44994), "");
			// This writes the same output as the step a few lines up in this run and as two
			// first-run steps. After this point, four different keys have become identical text.
			text = text.Replace(StringTable.Get(45004),StringTable.Get(42150));
			text = text.Replace(StringTable.Get(45014),StringTable.Get(42648));
			text = text.Replace(StringTable.Get(45024),StringTable.Get(42664));
			text = text.Replace(StringTable.Get(45034),StringTable.Get(42680));
			text = text.Replace(StringTable.Get(45044),StringTable.Get(42696));
			text = text.Replace(StringTable.Get(45054),StringTable.Get(42712));
			text = text.Replace(StringTable.Get(45064),StringTable.Get(42728));
			text = text.Replace(StringTable.Get(45074),StringTable.Get(42744));
			text = text.Replace(StringTable.Get(45084),StringTable.Get(42760));
			text = text.Replace(StringTable.Get(45094),StringTable.Get(42776));
			text = text.Replace(StringTable.Get(45104),StringTable.Get(42792));
			text = text.Replace(StringTable.Get(45114),StringTable.Get(42808));
			text = text.Replace(StringTable.Get(45124),StringTable.Get(42824));
			text = text.Replace(StringTable.Get(45134),StringTable.Get(42840));
			text = text.Replace(StringTable.Get(45144),StringTable.Get(42856));
			text = text.Replace(StringTable.Get(45154),StringTable.Get(42872));
			text = text.Replace(StringTable.Get(45164),StringTable.Get(42888));
			text = text.Replace(StringTable.Get(45174),StringTable.Get(42904));
			text = text.Replace(StringTable.Get(45184),StringTable.Get(42920));
			text = text.Replace(StringTable.Get(45194),StringTable.Get(42936));
			text = text.Replace(StringTable.Get(45204),StringTable.Get(42952));
			text = text.Replace(StringTable.Get(45214),StringTable.Get(42968));
			text = text.Replace(StringTable.Get(45224),StringTable.Get(42984));
			text = text.Replace(StringTable.Get(45234),StringTable.Get(43000));
			text = text.Replace(StringTable.Get(45244),StringTable.Get(43016));
			text = text.Replace(StringTable.Get(45254),StringTable.Get(43032));
			text = text.Replace(StringTable.Get(45264),StringTable.Get(43048));
			text = text.Replace(StringTable.Get(45274),StringTable.Get(43064));
			text = text.Replace(StringTable.Get(45284),StringTable.Get(43080));
			text = text.Replace(StringTable.Get(45294),StringTable.Get(43096));
			text = text.Replace(StringTable.Get(45304),StringTable.Get(43112));
			// This is the last substitution of the second run. From the next deletion up to the
			// final cleanup, the third run maps its keys only onto outputs from the first run's
			// opening long block.
			text = text.Replace(StringTable.Get(45314),StringTable.Get(43128));
			// This deletion separates the second run from the third, just as an earlier deletion separates
			// the first from the second.
			text = text.Replace(StringTable.Get(10254), "");
			// A third run of keys mapping to the same outputs as the first and second runs. Some of
			// its keys come from low indexes, but each still runs at its
			// listed position.
			text = text.Replace(StringTable.Get(45324),StringTable.Get(39098));
			text = text.Replace(StringTable.Get(45334),StringTable.Get(39120));
			text = text.Replace(StringTable.Get(45344),StringTable.Get(39144));
			text = text.Replace(StringTable.Get(45354),StringTable.Get(39170));
			text = text.Replace(StringTable.Get(45364),StringTable.Get(39190));
			text = text.Replace(StringTable.Get(45374),StringTable.Get(39216));
			text = text.Replace(StringTable.Get(45384),StringTable.Get(39238));
			text = text.Replace(StringTable.Get(45394),StringTable.Get(39258));
			text = text.Replace(StringTable.Get(45404),StringTable.Get(39264));
			text = text.Replace(StringTable.Get(45414),StringTable.Get(39286));
			text = text.Replace(StringTable.Get(45424),StringTable.Get(39310));
			text = text.Replace(StringTable.Get(45434),StringTable.Get(39330));
			text = text.Replace(StringTable.Get(45444),StringTable.Get(39350));
			text = text.Replace(StringTable.Get(45454),StringTable.Get(39356));
			text = text.Replace(StringTable.Get(45464),StringTable.Get(39378));
			text = text.Replace(StringTable.Get(45474),StringTable.Get(39398));
			text = text.Replace(StringTable.Get(45484),StringTable.Get(39424));
			text = text.Replace(StringTable.Get(45494),StringTable.Get(39446));
			text = text.Replace(StringTable.Get(45504),StringTable.Get(39468));
			text = text.Replace(StringTable.Get(45514),StringTable.Get(39492));
			text = text.Replace(StringTable.Get(45524),StringTable.Get(39516));
			text = text.Replace(StringTable.Get(45534),StringTable.Get(39538));
			text = text.Replace(StringTable.Get(45544),StringTable.Get(39564));
			text = text.Replace(StringTable.Get(45554),StringTable.Get(39588));
			text = text.Replace(StringTable.Get(45564),StringTable.Get(39610));
			text = text.Replace(StringTable.Get(45574),StringTable.Get(39632));
			text = text.Replace(StringTable.Get(45584),StringTable.Get(39656));
			text = text.Replace(StringTable.Get(45594),StringTable.Get(39682));
			text = text.Replace(StringTable.Get(45604),StringTable.Get(39708));
			text = text.Replace(StringTable.Get(45614),StringTable.Get(39734));
			text = text.Replace(StringTable.Get(45624),StringTable.Get(39760));
			// As in the second run, the two outputs that the first run writes at this point are
			// left out here. They are written later in this run, right after the steps whose
			// outputs are fetched at 40368 and 41124.
			text = text.Replace(StringTable.Get(45634),StringTable.Get(39836));
			text = text.Replace(StringTable.Get(45644),StringTable.Get(39862));
			// This step writes the same text that a deletion below removes. Output produced here and
			// at its counterparts in the first and second runs does not survive to the return value.
			text = text.Replace(StringTable.Get(10304),StringTable.Get(39886));
			text = text.Replace(StringTable.Get(45654),StringTable.Get(39912));
			text = text.Replace(StringTable.Get(45664),StringTable.Get(39934));
			text = text.Replace(StringTable.Get(45674),StringTable.Get(39958));
			text = text.Replace(StringTable.Get(45684),StringTable.Get(39982));
			text = text.Replace(StringTable.Get(45694),StringTable.Get(40008));
			text = text.Replace(StringTable.Get(45704),StringTable.Get(40034));
			text = text.Replace(StringTable.Get(45714),StringTable.Get(40060));
			text = text.Replace(StringTable.Get(45724),StringTable.Get(40084));
			text = text.Replace(StringTable.Get(45734),StringTable.Get(40106));
			text = text.Replace(StringTable.Get(45744),StringTable.Get(40132));
			text = text.Replace(StringTable.Get(45754),StringTable.Get(40158));
			text = text.Replace(StringTable.Get(45764),StringTable.Get(40182));
			text = text.Replace(StringTable.Get(45774),StringTable.Get(40204));
			text = text.Replace(StringTable.Get(45784),StringTable.Get(40224));
			text = text.Replace(StringTable.Get(45794),StringTable.Get(40250));
			text = text.Replace(StringTable.Get(45804),StringTable.Get(40276));
			text = text.Replace(StringTable.Get(45814),StringTable.Get(10700));
			text = text.Replace(StringTable.Get(45824),StringTable.Get(40320));
			text = text.Replace(StringTable.Get(45834),StringTable.Get(40346));
			text = text.Replace(StringTable.Get(45844),StringTable.Get(40368));
			text = text.Replace(StringTable.Get(45854),StringTable.Get(39784));
			text = text.Replace(StringTable.Get(45864),StringTable.Get(40394));
			text = text.Replace(StringTable.Get(45874),StringTable.Get(40420));
			text = text.Replace(StringTable.Get(45884),StringTable.Get(40446));
			text = text.Replace(StringTable.Get(45894),StringTable.Get(40470));
			text = text.Replace(StringTable.Get(45904),StringTable.Get(40492));
			text = text.Replace(StringTable.Get(45914),StringTable.Get(40518));
			text = text.Replace(StringTable.Get(45924),StringTable.Get(40542));
			text = text.Replace(StringTable.Get(45934),StringTable.Get(40566));
			text = text.Replace(StringTable.Get(45944),StringTable.Get(40592));
			text = text.Replace(StringTable.Get(45954),StringTable.Get(40618));
			// A low-index key in the middle of the run. It maps to the same output as the first-
			// and second-run steps at this position, so the three keys converge.
			text = text.Replace(StringTable.Get(10314),StringTable.Get(40642));
			text = text.Replace(StringTable.Get(45964),StringTable.Get(40668));
			text = text.Replace(StringTable.Get(45974),StringTable.Get(40690));
			text = text.Replace(StringTable.Get(45984),StringTable.Get(40714));
			text = text.Replace(StringTable.Get(45994),StringTable.Get(40738));
			text = text.Replace(StringTable.Get(46004),StringTable.Get(40764));
			text = text.Replace(StringTable.Get(46014),StringTable.Get(40790));
			text = text.Replace(StringTable.Get(46024),StringTable.Get(40816));
			text = text.Replace(StringTable.Get(46034),StringTable.Get(40840));
			text = text.Replace(StringTable.Get(46044),StringTable.Get(40862));
			text = text.Replace(StringTable.Get(46054),StringTable.Get(40888));
			text = text.Replace(StringTable.Get(46064),StringTable.Get(40914));
			text = text.Replace(StringTable.Get(46074),StringTable.Get(40938));
			text = text.Replace(StringTable.Get(46084),StringTable.Get(40960));
			text = text.Replace(StringTable.Get(46094),StringTable.Get(40980));
			text = text.Replace(StringTable.Get(46104),StringTable.Get(41006));
			text = text.Replace(StringTable.Get(46114),StringTable.Get(41032));
			text = text.Replace(StringTable.Get(46124),StringTable.Get(10538));
			text = text.Replace(StringTable.Get(46134),StringTable.Get(41076));
			text = text.Replace(StringTable.Get(46144),StringTable.Get(41102));
			text = text.Replace(StringTable.Get(46154),StringTable.Get(41124));
			text = text.Replace(StringTable.Get(46164),StringTable.Get(39810));
			text = text.Replace(StringTable.Get(46174),StringTable.Get(41150));
			text = text.Replace(StringTable.Get(46184),StringTable.Get(41176));
			text = text.Replace(StringTable.Get(46194),StringTable.Get(41202));
			text = text.Replace(StringTable.Get(46204),StringTable.Get(41226));
			text = text.Replace(StringTable.Get(46214),StringTable.Get(41248));
			text = text.Replace(StringTable.Get(46224),StringTable.Get(41274));
			text = text.Replace(StringTable.Get(46234),StringTable.Get(41298));
			// The third run ends here, at its counterpart of the first-run step whose output is
			// fetched at 41320. Keys mapped to the later shared outputs, such as 726, 478 and the
			// short low entries, exist only in the first and second runs. The third run's keys
			// never produce those texts.
			text = text.Replace(StringTable.Get(46244),StringTable.Get(41320));
			// This deletes every occurrence of a value that one step of each run wrote as a
			// replacement. Those swaps therefore only affect how later steps match, not the final
			// string. Moving this line earlier would change that.
			text = text.Replace(StringTable.Get(39886), "");
			// These last two deletions run after every substitution, so they also remove any
			// copies of their keys that a run inserted. Whatever they bring together by joining
			// neighbours is seen only by the regex steps below.
			text = text.Replace(StringTable.Get(10384), "");
			text = text.Replace(StringTable.Get(10086), "");
			// The pattern and the replacement both come from the table. IgnoreCase makes matching
			// case-insensitive, and Singleline lets '.' match newlines, so a match can span line
			// breaks. The replacement is a .NET substitution string, so group references such as
			// $1 are expanded and a literal dollar sign needs "$$". The static Regex.Replace keeps
			// a small cache of parsed patterns between calls. A pattern that fails to parse throws
			// ArgumentException here, after all the literal work is done.
			text = System.Text.RegularExpressions.Regex.Replace(text, StringTable.Get(46254),StringTable.Get(46280),System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Singleline);
			// Each regex runs on the previous one's output, so text produced by the first rewrite
			// can match here. For example, if the first rewrite joined two pieces into "ab" and
			// this pattern matched "ab", both effects would apply in turn.
			text = System.Text.RegularExpressions.Regex.Replace(text, StringTable.Get(46294),StringTable.Get(46320),System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Singleline);
			// The result of this last rewrite is returned directly, so text it inserts is never
			// revisited by any earlier step.
			text = System.Text.RegularExpressions.Regex.Replace(text, StringTable.Get(46334),StringTable.Get(46360),System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Singleline);
			// For input that contains none of the keys and matches none of the patterns, the
			// returned text equals the input.
			return text;
		}
	}
}
