/*
 * Holds the game's on-screen text and a few layout numbers as public static fields, and fills them
 * for one language at a time. Start finds the scene's DebugFlagManager, reads the device language
 * name and calls LangList. LangList may swap that name for a debug override, then assigns the
 * fields listed in the matching switch branch. Other code reads the static fields directly, so
 * every instance shares one set of text, and that text reflects the last LangList call. Until a
 * branch assigns a field, it holds an empty string or zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class LanguageList : MonoBehaviour {

	/// <summary>
	/// Static, so the value survives scene loads and is shared by all instances. A language with no
	/// filled branch leaves these fields empty, and labels that read them show nothing.
	/// </summary>
	public static string Alert_text_000 = string.Empty;
	public static string Alert_text_001 = string.Empty;
	public static string Alert_text_002 = string.Empty;
	public static string Alert_text_003 = string.Empty;
	public static string Alert_text_004 = string.Empty;
	public static string Alert_text_005 = string.Empty;
	public static string Alert_text_006 = string.Empty;
	public static string Alert_text_007 = string.Empty;
	public static string Alert_text_008 = string.Empty;
	public static string Alert_text_009 = string.Empty;
	public static string Alert_text_010 = string.Empty;
	public static string Alert_text_011 = string.Empty;
	public static string Alert_text_012 = string.Empty;
	public static string Alert_text_013 = string.Empty;
	public static string Alert_text_014 = string.Empty;
	public static string Alert_text_015 = string.Empty;
	public static string Alert_text_016 = string.Empty;
	public static string Alert_text_017 = string.Empty;
	public static string Alert_text_018 = string.Empty;
	public static string Alert_text_019 = string.Empty;
	public static string Alert_text_020 = string.Empty;
	public static float  Alert_text_pos_Y = 0;

	/// <summary>
	/// Only the English branch writes this field, copying langStr into it. After a Japanese
	/// selection it keeps whatever it held before.
	/// </summary>
	public static string   Alert_Type_Setting_On = string.Empty;

	/// <summary>
	/// Name_Entry_000 is assigned an empty string in both filled branches.
	/// </summary>
	public static string Name_Entry_000 = string.Empty;
	public static string Name_Entry_001 = string.Empty;
	public static string Name_Entry_002 = string.Empty;
	public static string Name_Entry_003 = string.Empty;
	public static string Name_Entry_004 = string.Empty;
	public static string Name_Entry_005 = string.Empty;
	public static string Name_Entry_006 = string.Empty;

	/// <summary>
	/// Only the English branch sets these (10 and 5). After any other selection they keep their
	/// earlier values, which is 0 on a first run.
	/// </summary>
	public static int Name_Entry_size1 = 0;
	public static int Name_Entry_size2 = 0;

	public static string Selector_000 = string.Empty;
	public static string Selector_001 = string.Empty;
	public static string Selector_002 = string.Empty;
	public static string Selector_003 = string.Empty;
	public static string Selector_004 = string.Empty;
	public static string Selector_005 = string.Empty;

	public static string Mysterious_voice_000 = string.Empty;
	public static string Mysterious_voice_001 = string.Empty;
	public static string Mysterious_voice_002 = string.Empty;
	public static string Mysterious_voice_003 = string.Empty;
	public static string Mysterious_voice_004 = string.Empty;
	public static string Mysterious_voice_005 = string.Empty;
	public static string Mysterious_voice_006 = string.Empty;
	public static string Mysterious_voice_007 = string.Empty;
	public static string Mysterious_voice_008 = string.Empty;
	public static string Mysterious_voice_009 = string.Empty;
	public static string Mysterious_voice_010 = string.Empty;
	public static string Mysterious_voice_011 = string.Empty;
	public static string Mysterious_voice_012 = string.Empty;
	public static string Mysterious_voice_013 = string.Empty;
	public static string Mysterious_voice_014 = string.Empty;
	public static string Mysterious_voice_015 = string.Empty;
	public static string Mysterious_voice_016 = string.Empty;
	/// <summary>
	/// Set to 10 by the English branch only. It stays 0 until that branch runs.
	/// </summary>
	public static float Mysterious_text_pos_Y = 0;

	public static string PauseMenu_Restart_000 = string.Empty;
	public static string PauseMenu_Restart_001 = string.Empty;
	public static string PauseMenu_Restart_002 = string.Empty;
	public static string PauseMenu_Restart_003 = string.Empty;
	public static string PauseMenu_Restart_004 = string.Empty;

	/// <summary>
	/// These values can be negative: the English branch sets size1 to -3. Code that reads them must
	/// accept values below zero.
	/// </summary>
	public static int PauseMenu_Restart_size1 = 0;
	public static int PauseMenu_Restart_size2 = 0;

	public static string PauseMenu_Exit_000 = string.Empty;
	public static string PauseMenu_Exit_001 = string.Empty;
	public static string PauseMenu_Exit_002 = string.Empty;
	public static string PauseMenu_Exit_003 = string.Empty;

	public static int PauseMenu_Exit_size1 = 0;
	public static int PauseMenu_Exit_size2 = 0;

	public static string AD_text_000 = string.Empty;
	public static string AD_text_001 = string.Empty;
	public static string AD_text_002 = string.Empty;
	public static string AD_text_003 = string.Empty;
	public static string AD_text_004 = string.Empty;

	public static string Tutorial_AD_000 = string.Empty;
	public static string Tutorial_AD_001 = string.Empty;
	public static string Tutorial_AD_002 = string.Empty;

	/// <summary>
	/// Found once in Start and read on every LangList call. LangList reads it without a null check.
	/// </summary>
	private DebugFlagManager DFM;

	/// <summary>
	/// Kept between calls. LangList overwrites it only when the debug override is on, so an
	/// overridden language is reused by later calls even after the flag is cleared.
	/// </summary>
	private string langStr;

	/// <summary>
	/// Unity calls Start once, before the object's first frame. Other scripts that read the static
	/// text in their own Start may run before this one and see empty strings.
	/// </summary>
	void Start(){

		// FindObjectOfType returns the first active DebugFlagManager, or null if there is none.
		// LangList then dereferences DFM, so a DebugFlagManager must be active in the scene.
		DFM = FindObjectOfType (typeof(DebugFlagManager)) as DebugFlagManager;


		// SystemLanguage.ToString gives the enum member name, such as "English" or "Japanese". The
		// switch compares these names case-sensitively.
		langStr = Application.systemLanguage.ToString();



		LangList ();
	}

	/// <summary>
	/// Public, so it can be called again to change language at runtime. Each call writes only the
	/// fields listed in the chosen branch and leaves every other field as it was.
	/// </summary>
	public void LangList(){

		// The static DebugFlagManager.Language_type replaces the device language, so a tester can
		// force a branch without changing the device setting.
		if (DFM.Lang_Change) {
			langStr = DebugFlagManager.Language_type;
			Debug.Log (" 言語 ： " + langStr);
		}

		// Example: with the override off on a device set to German, langStr is "German". It
		// matches no case and falls to default, so nothing is assigned.
		switch (langStr) {
			case "English":
				// 英語
				//======== アラートテキスト ========

				Alert_text_000 = "Data acquisition is in progress.";
				// Alert_text_000 and 001 are written as a pair of lines for one message. The pairs
				// 002/003 and 019/020 each split one sentence over two fields, and the split point
				// differs by language.
				Alert_text_001 = "Please wait.";
				Alert_text_002 = "Your play data could not be found";
				Alert_text_003 = "on the server.";
				Alert_text_004 = "Processing on the server has been canceled.";
				Alert_text_005 = "Please contact user support.";
				Alert_text_006 = "There is no network connection.";
				Alert_text_007 = "Clear time could not be saved to the server.";
				// The embedded \n forces a line break in the UI text, so wrapping is fixed per
				// language rather than left to the text box.
				Alert_text_008 = "I recommend playing in a good communication\nenvironment.";
				Alert_text_009 = "Could not retrieve data from server.";
				Alert_text_010 = "Server initialization failed.";
				Alert_text_011 = "User search failed.";
				// Holds the same English text as Alert_text_007, but it is a separate field that
				// other code can address on its own.
				Alert_text_012 = "Clear time could not be saved to the server.";
				Alert_text_013 = "Server processing in progress.";
				Alert_text_014 = "Processing is completed.";
				Alert_text_015 = "Save data was initialized.";
				Alert_text_016 = "Move on to name input screen.";
				Alert_text_017 = "[Continue] data will be deleted.";
				Alert_text_018 = "Start stage";
				Alert_text_019 = "If you start [NewGame] like this,";
				Alert_text_020 = " [Continue] data will be deleted, is it OK ?";


				// Records the name of the language that was applied. The value depends on whether
				// the override changed langStr.
				Alert_Type_Setting_On = langStr;


				//======== 名前入力テキスト ========

				Name_Entry_000 = string.Empty;
				Name_Entry_001 = "Name input";
				Name_Entry_002 = "Please enter your name.";
				Name_Entry_003 = "*You can change the name later.";
				// This is only the hint shown to the player; no length check happens in this
				// class.
				Name_Entry_004 = "(Up to 14 single - byte characters)";
				Name_Entry_005 = "Please enter at least one letter.";
				Name_Entry_006 = "Too many characters.";

				Name_Entry_size1 = 10; // テキストの大きさ 大
				Name_Entry_size2 = 5;  // テキストの大きさ 小


				//======== セレクターテキスト ========

				Selector_000 = "Start stage";
				// Selector_000 repeats Alert_text_018, and Selector_001 to 003 name the stage
				// counts. Selector_004 and 005 are not assigned in any branch.
				Selector_001 = "All 4 stages";
				Selector_002 = "All 8 stages";
				Selector_003 = "All 16 stages";


				//======== 謎の声テキスト =========

				Mysterious_voice_000 = "Finally I woke up.\nNow, let's hurry and run away from here!\nI can not afford to think!";
				// Each Mysterious_voice index is one message. Every filled branch must keep the
				// same index order, or a caller that uses a fixed index shows the wrong message.
				Mysterious_voice_001 = "Hopefully you could leave the room.\nNow pick up the yellow card key\nand get on the elevator.";
				Mysterious_voice_002 = "Find the blue card key\nand let's escape from this area!";
				Mysterious_voice_003 = "Finally I arrived on the first floor.\nFind an orange card key and let's go out!";
				Mysterious_voice_004 = "It is the courtyard of the facility.\nThere should be a bar fall somewhere.\nLet's open the lid of manhole\nand get off to the sewer!";
				Mysterious_voice_005 = "The road leading to the exit is closed with a fence.\nLet's find the switch that opens the fence!";
				Mysterious_voice_006 = "There seems to be many enemies here.\nLet's take advantage of the supernatural powers\ngiven to you to escape!";
				Mysterious_voice_007 = "There seems to be a switch in a troublesome place.\nIt will be difficult to break through here without\nusing super powers.";
				Mysterious_voice_008 = "The enemy is protecting the switch.\nDo not mistake the timing to use super powers!";
				Mysterious_voice_009 = "Oh my gosh!\nThe enemies are chasing from behind!\nDo not turn around, please escape to the back\nanyway!";
				Mysterious_voice_010 = "There is a ladder that goes out to the ground!\nWith this you will find the city you lived in, \nyour house is right there!";
				Mysterious_voice_011 = "I'd like to go to your house,\nbut the door of the house is locked in the chain.\nLet's cut the chain with the nipper!";
				// The <color=red> tags are Unity rich-text markup. They only render as colour when
				// the target text component has rich text enabled; otherwise the tags appear
				// literally.
				Mysterious_voice_012 = "The enemy sent <color=red>Soldier</color>!\nSoldier leaves the net!\nWhen you get caught in the net, you will not be\nable to get stuck for a while!";
				Mysterious_voice_013 = "A truck is leaving the harbor from the supermarket.\nI want to get on that track so let's head to the \nsupermarket first!";
				Mysterious_voice_014 = "Let's get out from the exit at the back of the\nsupermarket!\nThe truck is supposed to stop there.";
				Mysterious_voice_015 = "You reached the harbor.\nIt seems there are people with <color=red>super powers</color> here!\nDo not absolutely meet!";
				Mysterious_voice_016 = "There is a motor boat!\nIf you use this you can escape!\nLet's find key first!";

				Mysterious_text_pos_Y = 10f; // Y軸方向位置
			
				//pauseMenu 

				PauseMenu_Restart_000 ="Consume one Claire,\nWould you like to redo this stage ? ";
				PauseMenu_Restart_001 = "Would you like to redo this stage?";
				PauseMenu_Restart_002 = "(Items obtained will be lost)\n(I lose 1 Claire)";
				PauseMenu_Restart_003 = "(Items obtained will be lost)";
				PauseMenu_Restart_004 = "Information on this stage will be reset.";

				PauseMenu_Restart_size1 = -3; // テキストの大きさ 大
				PauseMenu_Restart_size2 = 10;  // テキストの大きさ 小

				// Exit_000, like the other _000 entries in the pause and AD groups, is set to an
				// empty string.
				PauseMenu_Exit_000 = string.Empty;
				PauseMenu_Exit_001 = "Return to the main menu.\nAre you sure?";
				PauseMenu_Exit_002 = "Return to stage selection.\nAre you sure?";
				PauseMenu_Exit_003 = "(I lose 1 Claire)";

				PauseMenu_Exit_size1 = 0; // テキストの大きさ 大
				PauseMenu_Exit_size2 = 10;  // テキストの大きさ 小

				//======== 動画広告テキスト =========

				AD_text_000 = string.Empty;
				// AD_text_001 is the question, and 003 and 004 are the success and failure
				// results. 002 states the item cost.
				AD_text_001 = "If you watch a video, Claire will\nincrease by 1 person.\nDo you play ?";
				AD_text_002 = "When it plays, it consumes one [1UP AD] item.";
				AD_text_003 = "Claire has increased by 1!";
				AD_text_004 = "Video playback failed!";

				//======== チュートリアルテキスト =========

				Tutorial_AD_000 = "Tap to close";
				Tutorial_AD_001 = "This is your [1UP AD] stock.\nWatch a video to turn one\ninto one more Claire.";
				Tutorial_AD_002 = "[1UP AD] items are stocked.\nOn the results screen, watch a video\nto turn one into one more Claire.";

				break;
			// This branch sets only the text groups. The size fields, Mysterious_text_pos_Y and
			// Alert_Type_Setting_On are left as they were before the call.
			case "Japanese":
				// 日本語
				//======== アラートテキスト ========

				Alert_text_000 = "データ取得中です。";
				Alert_text_001 = "しばらくお待ちください。";
				Alert_text_002 = "サーバー上にあなたのプレイデータが";
				Alert_text_003 = "見つかりませんでした。";
				Alert_text_004 = "サーバーに対する処理を中止しました。";
				Alert_text_005 = "ユーザーサポートへお問い合わせください。";
				Alert_text_006 = "ネットワーク接続がありません。";
				Alert_text_007 = "クリアタイムをサーバーに保存できませんでした。";
				Alert_text_008 = "通信環境の良い場所でのプレイをお薦めします。";
				Alert_text_009 = "サーバーからデータを取得できませんでした。";
				Alert_text_010 = "サーバーの初期化に失敗しました。";
				Alert_text_011 = "ユーザーの検索に失敗しました。";
				Alert_text_012 = "クリアタイムをサーバーに保存できませんでした。";
				Alert_text_013 = "サーバー処理中です。";
				Alert_text_014 = "処理が完了しました。";
				Alert_text_015 = "セーブデータを初期化しました。";
				Alert_text_016 = "名前入力画面に移行します。";
				// The ” characters here are full-width quotation marks, part of the displayed
				// text.
				Alert_text_017 = "” Continue ” データが削除されます。";
				Alert_text_018 = "開始ステージ";
				Alert_text_019 = "このまま”NewGame”を始めると、” Continue ”";
				Alert_text_020 = "データが削除されますが、宜しいですか？";

				//======== 名前入力テキスト ========

				Name_Entry_000 = string.Empty;
				Name_Entry_001 = "名前入力";
				Name_Entry_002 = "あなたの名前を入力してください。";
				Name_Entry_003 = "※名前は後で変更できます。";
				Name_Entry_004 = "（最大 半角14文字まで）";
				Name_Entry_005 = "１文字以上入力してください";
				Name_Entry_006 = "文字数が多すぎます";

				//======== セレクターテキスト ========

				Selector_000 = "開始ステージ";
				Selector_001 = "全４ステージ";
				Selector_002 = "全８ステージ";
				Selector_003 = "全１６ステージ";

				//======== 謎の声テキスト ========

				Mysterious_voice_000 = "やっと目覚めましたね。\nさぁ、急いでここから逃げ出しましょう！\n考えている余裕はありません！";
				Mysterious_voice_001 = "うまく部屋から出られましたね。\nさぁ、黄色のカードキーを拾ってエレベーターに\n乗ってください。";
				Mysterious_voice_002 = "青色のカードキーを見つけてこのエリアから\n脱出しましょう！";
				Mysterious_voice_003 = "やっと１階に到着しました。\nオレンジ色のカードキーを見つけて外へ出ましょう！";
				Mysterious_voice_004 = "施設の中庭です。\nどこかにバールが落ちているはずです。\nそれでマンホールの蓋を開けて下水道へ逃げましょう！";
				Mysterious_voice_005 = "出口へと通じる道がフェンスで塞がれています。\nフェンスを開くスイッチを見つけましょう！";
				Mysterious_voice_006 = "ここには多くの敵が存在しているようです。\n逃げ切るためにはあなたに与えられた超能力を\n活用しましょう！";
				Mysterious_voice_007 = "やっかいな場所にスイッチがあるようです。\n超能力を使わずにここを突破することは難しいでしょう。";
				Mysterious_voice_008 = "敵がスイッチを守っています。\n超能力を使うタイミングを間違えないように！";
				Mysterious_voice_009 = "あっ！\n背後から敵が追ってきています！\n振り向かず、とにかく奥へ逃げてください！";
				Mysterious_voice_010 = "地上へ出るハシゴがあります！\nこれを使えばあなたの住んでいた街、\nあなたの家がすぐそこです！";
				Mysterious_voice_011 = "あなたの家に行きたいのですが、\n家のドアがチェーンでロックされています。\nニッパーを使ってチェーンを切りましょう！";
				Mysterious_voice_012 = "敵が<color=red>ソルジャー</color>を送り込んできました！\nソルジャーは網を放ってきます！\n網に捕まると暫く身動きが取れなくなります！";
				Mysterious_voice_013 = "スーパーマーケットからトラックが港へ出ています。\nそのトラックに乗りたいので\nまずはスーパーマーケットへ向かいましょう！";
				Mysterious_voice_014 = "スーパーマーケットの奥の出口から出ましょう！\nそこにトラックが停まっているはずです。";
				Mysterious_voice_015 = "港に着きました。\nここには<color=red>超能力を持つ者</color>がいるようです！\n絶対に出会ってはいけません！";
				Mysterious_voice_016 = "モーターボートがあります！\nこれを使えば逃げ切ることができます！\nまずは鍵を探しましょう！";


				//pauseMenu 

				PauseMenu_Restart_000 = "クレアを１人消費して、\nこのステージをやり直しますか？";
				PauseMenu_Restart_001 = "このステージをやり直しますか？";
				PauseMenu_Restart_002 = "（入手したアイテムは無くなります）\n（クレアを１人失います）";
				PauseMenu_Restart_003 = "（入手したアイテムは無くなります）";
				PauseMenu_Restart_004 = "このステージの情報はリセットされます。";

				PauseMenu_Exit_000 = string.Empty;
				PauseMenu_Exit_001 = "メインメニューに戻ります\n宜しいですか？";
				PauseMenu_Exit_002 = "ステージ選択に戻ります\n宜しいですか？";
				PauseMenu_Exit_003 = "（クレアを１人失います）";

				//======== 動画広告テキスト =========

				AD_text_000 = string.Empty;
				// Shorter than the English AD_text_001 and with a different line break, so the
				// layout must tolerate different line counts per language.
				AD_text_001 = "動画を見るとクレアが１人増えます。\n再生しますか？";
				AD_text_002 = "再生すると「1UP AD」アイテムを１つ消費します。";
				AD_text_003 = "クレアが１人増えました！";
				AD_text_004 = "動画再生に失敗しました！";

				//======== チュートリアルテキスト =========

				Tutorial_AD_000 = "タップで閉じる";
				Tutorial_AD_001 = "「1UP AD」のストック数です。\n動画を見ると１つ消費して\nクレアが１人増えます。";
				Tutorial_AD_002 = "「1UP AD」アイテムはストックされます。\nリザルト画面で動画を見ると\nクレアが１人増えます。";

				break;

			// The system language "French" matches this case, but no field is assigned. French
			// devices therefore see the same result as the default case.
			case "French":
				// フランス語//独自付け加え
				break;

			// Any language name without its own case lands here. Nothing is assigned, so the
			// previous language's text, or empty strings on a first run, stays in place.
			default:
				break;

			}

	}

}
