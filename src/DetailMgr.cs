/*
 * Shows the details of one monster. SetCode, called beforehand, copies the name, message and shout
 * for an index from three parallel 20-entry tables into static strings. Start then writes them to
 * the three Text fields and creates the picture under "Canvas". The strings are static, so they
 * carry across a scene load, and SetCode must run before this component's Start for the texts and
 * the picture to match.
 */
using UnityEngine;
using UnityEngine.UI;

public class DetailMgr : MonoBehaviour
{
	public Text ScrName;
	public Text ScrMes;
	public Text ScrShout;
	public ChildPanel ScrMon;
	 /// <summary>
	 /// Holds the chosen index plus one, so SetCode(0) leaves 1; this one-based value is what
	 /// ChildPanel.Add and both Memorybtm stages receive.
	 /// </summary>
	 public static int Code =0;
	 
		/// <summary>
		/// Stock_N, Stock_M and Stock_S are read with the same index, so an entry added to one must
		/// go into the other two at the same position.
		/// </summary>
		static public string[] Stock_N = {"スラモン", "バブモン", "マイモン", "オガモン", "マミモン", "ゴスモン", "ゴブモン", "リザモン","ゴレモン", "サラモン", "アイスモン", "ユキモン","ディプモン", "ハスモン", "クリスモン", "エンジェモン", "ドラモン",
	 "オロチモン", "アンラモン", "レアモリーゼ" };
		static public string[] Stock_M ={
			 "近場のダンジョンで見つけたレアモン。見た目以上にモフモフとした触り心地をしている。レアモンと呼ばれるモンスター達は、同じ姿のモンスターは世界中に１匹しかいないのでは？と言われている。",
			 "モッチリねっとりした手触りのレアモン。近場の洞窟に生息するバブリスというモンスターに触った感じは似ている。姿はバブモンの方が断然キュート！",
			 "廃鉱山で見つけたヘルメットをかぶったレアモン。肌はザラザラヌメヌメしている。愛嬌のある歩き方とスキップをする。",
			 "ムキムキとした硬派な佇まいのレアモン。自身の可愛い姿に奢ることなく仕事に励んでいたところを女神様に見つかり拉致された。",
			 "包帯グルグル巻きのレアモン。\n包帯を取ってもまた包帯が巻かれている。\n女神様が傷を負ったら、包帯を巻いてあげようと常に狙っている。",
			 "宙にふわふわ浮いているゴーストのようなレアモン。たまに半透明になる。普通の人だと触ることができないが、女神様は余裕で触る。",
			 "ゴブリンのような小憎たらしさを感じさせるレアモン。\nお気に入りのツルハシを手から離そうとしない。\n女神様に捕まってから悠々自適にくつろいでいる。\n",
			 "リザードマンのような勇敢な姿…と自分では思っているレアモン。ゴムっぽいグニャグニャした剣を振り回して、女神様に怒られている。",
			 "ゴツゴツしているが、ほんのり温かいのレアモン。\n冬は女神様に重宝されるはず。と密かに勝手に期待している。",
			 "炎のような見た目だが、カイロぐらいの温かさのレアモン。\nゴレモンとどっちが冬に重宝してもらえるか競い合うつもりらしい。\nちなみに女神様は実はお気に入りの暖房器具を既に持っている。",
			 "ひんやり冷たいのにもっちりしたお肌のレアモン。夏には一家に一匹欲しくなること間違いなし！ただし、世界に１匹しかいないのでそうもいかない。",
			 "つぶらな瞳に綺麗なゴールドの髪を携えたレアモン。好奇心旺盛で女神様にくっついて歩き回ることもしばしば。同じ女性として、女神様に憧れているらしい。",
			 "つるっとしていてカッチコチなレアモン。自慢の長槍を肌身離さず持っている。女神様を守るいっぱしのナイトのつもりらしい。",
			 "黄色いマントとフードを被ったおしゃれさんなレアモン。かなり高位の魔法を操り、自信満々。異世界にいったり戻ってきたりを繰り返している。でも、寝る時は必ず女神様の近くに戻ってくる。",
			 "天使のような羽と輪が特徴のレアモン。ふわふわ浮かびながら女神様の屋敷の中をいったりきたりしている。笑顔を絶やさないが意外と泣き虫。たまにハスモンとケンカする。",
			 "多数の羽と天使の輪が特徴のレアモン。羽根の数が多いほど天使界では強いので、このレアモンも結構強いのかも？タオルみたいなホワホワした髪の毛が生えている。",
			 "自由に空を飛び回るワイバーンのようなレアモン。いたずら好きで、他のレアモンにいつもちょっかいをだしている。実は、寂しがりや。",
			 "３つの体がくっついたニョロニョロしたレアモン。強大な力を秘めているらしいが、女神様に甘える事が大好きな為、その片鱗すら見る事はできない。",
			 "魔王に次ぐ実力があると言われた悪魔界の令嬢にどことなく似たレアモン。反抗的な態度をとるが、実は女神様の気を引くためらしい…。",
			 "その昔、あらゆる生物に恐れられた大悪魔女。どんな生物も彼女にとっては実験体でしかなく、世界中を恐怖に陥れてたが、女神様の家の一部を壊した事で、メッチャ怒られ、何かに目覚めたらしい。女神様に気に入られたい一心で自らレアモンになった…。\n"};
	static public string[] Stock_S =  {"まじ～。まじ～。", "よが～。よが～。", "きゆ～。きゆ～。", "うに～。うに～。", "やつ～。やつ～。", "てき～。てき～。", "てま～。てま～。", "ほう～。ほう～。","かけ～。かけ～。", "られ～。られ～。", "わけ～。わけ～。", "のわ～。のわ～。","から～。から～。", "ない～。ない～。", "まま～。まま～。", "へん～。へん～。", "かさ～。かさ～。",
		"せら～。せら～。", "れた～。れた～。", "すき～。すき～。" };
		     public static string _ScrName;
		     public static string _ScrMes;
		     public static string _ScrShout;
	// Use this for initialization
	void Start()
	{
		ScrName.text = _ScrName;
		ScrMes.text = _ScrMes; 
		ScrShout.text = _ScrShout;
		// Start fails if no object named "Canvas" exists, because obj is used without a check.
		GameObject obj = GameObject.Find ("Canvas");
		ChildPanel.Add (0f, 1.82f, -1f, Code, 0, obj.transform, 1f, "Sprites/RareMon_Lib/");
	}
	/// <summary>
	/// _code must be 0 to 19; outside that range the first array read throws, after Code has
	/// already been changed.
	/// </summary>
	public static void SetCode(int _code)
	{
		Code = _code + 1;
		_ScrName = Stock_N[_code];
		_ScrMes = Stock_M[_code];
		_ScrShout = Stock_S[_code];
		// Both Memorybtm classes receive the same one-based Code.
		Memorybtm.Stage = DetailMgr.Code;
		Memorybtm2.Stage = DetailMgr.Code;
	}
	private void Update()
	{ 
	}
}
