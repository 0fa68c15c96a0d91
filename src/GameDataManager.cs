/*
 * Keeps the player's state in static fields, loads it from or seeds it into the zdb store on the
 * same GameObject, and exchanges it with a web server through WWW form posts. On the first Start,
 * initConstData fills the item tables. Then either buildVariableData and setVariableData (when the
 * store has no hasTable flag) or getVariableData fill the statics, and RequestWWW registers or
 * updates the user. Other scripts call the static setters, each of which changes a field and
 * writes it straight to the store. Network work is driven by integer flags that Update polls:
 * flgReRegister for re-registration and flgRankInfo for ranking requests, whose replies become
 * character indexes in rankingAllIndex.
 */
using UnityEngine;
using System.Collections;
using UnityScript.Lang;

/// <summary>
/// Nearly all state is static, so it outlives this component and is shared by every instance; only
/// listTopRank, userRank and ServerURL belong to the instance.
/// </summary>
[System.Serializable]
public class GameDataManager : MonoBehaviour {
	//--------------- Server ----------
	
	[System.NonSerialized] public static zdb SaveStore;
	
	/// <summary>
	/// Zero marks a player the server has not registered yet: RequestWWW then reads the reply as a
	/// new id, and buildVariableData starts every new install at zero.
	/// </summary>
	[System.NonSerialized] public static int userId;

	[System.NonSerialized] public static string language;

	/// <summary>
	/// Changed through setCoinFluct, which saves it with the encoded integer setter; RequestWWW
	/// also reports it to the server in each post.
	/// </summary>
	[System.NonSerialized] public static int currentHaveCoin;
	
	[System.NonSerialized] public static int[] tryEquipItems = new int[5];
	
	[System.NonSerialized] public static int[] currentEquipItems = new int [5];
	
	/// <summary>
	/// Slot order here and in currentEquipIndex is shirt, cap, pants, board, shoes, as the stat
	/// sums read it. Each value is a row in that kind's paramHave table, not an item id.
	/// changeEquip copies one slot from here into currentEquipIndex.
	/// </summary>
	[System.NonSerialized] public static int[] tryEquipIndex = new int[5];
	/// <summary>
	/// Saved per slot under currentEquipIndex0 to currentEquipIndex4; getVariableData copies it
	/// into tryEquipIndex, so a trial starts from the committed outfit.
	/// </summary>
	[System.NonSerialized] public static int[] currentEquipIndex = new int[5];
	
	/// <summary>
	/// Must equal currentHaveShirts.length before addItemShirts runs, because that method uses the
	/// old count as the slot of the new entry; the same holds for the other four counts.
	/// </summary>
	[System.NonSerialized] public static int numHaveShirts;
	
	[System.NonSerialized] public static int numHaveCap;
	
	[System.NonSerialized] public static int numHavePants;
	
	[System.NonSerialized] public static int numHaveBoard;
	
	[System.NonSerialized] public static int numHaveShoes;
	
	/// <summary>
	/// Item ids of owned shirts in the order they were added; the same position in paramHaveShirts
	/// holds that item's three stats.
	/// </summary>
	[System.NonSerialized] public static Array currentHaveShirts = new Array();
	
	[System.NonSerialized] public static Array currentHaveCap = new Array();
	
	[System.NonSerialized] public static Array currentHavePants = new Array();
	
	[System.NonSerialized] public static Array currentHaveBoard = new Array();
	
	[System.NonSerialized] public static Array currentHaveShoes = new Array();
	
	/// <summary>
	/// One row per owned shirt, with columns push, ollie and spin as getCurrentParam maps them. Row
	/// counts limit how many items of a kind fit: 31 shirts, pants or boards, 5 caps and 10 shoes.
	/// An add past the last row throws IndexOutOfRangeException.
	/// </summary>
	[System.NonSerialized] public static float[,] paramHaveShirts = new float[31,3];
	
	[System.NonSerialized] public static float[,] paramHavePants = new float[31,3];
	
	[System.NonSerialized] public static float[,] paramHaveBoard = new float[31,3];
	
	[System.NonSerialized] public static float[,] paramHaveCap = new float[5,3];
	
	[System.NonSerialized] public static float[,] paramHaveShoes = new float[10,3];
	
	/// <summary>
	/// Stats for every item id from 0 to 164, filled by initConstData; the addItem methods copy a
	/// row from here into the owned-item tables.
	/// </summary>
	[System.NonSerialized] public static float[,] itemParam = new float[165,3];
	
	/// <summary>
	/// Per-bonus state for 24 indexes, saved encoded as gotBonus0 to gotBonus23; the setters write
	/// 1 or 2, and a fresh install starts every entry at 0.
	/// </summary>
	[System.NonSerialized] public static int[] gotBonus = new int [24];
	
	[System.NonSerialized] public static Array itemTex100Ary = new Array();
	
	[System.NonSerialized] public static Array itemTex1000Ary = new Array();
	
	[System.NonSerialized] public static Array itemTex1000ForBox = new Array();
	
	[System.NonSerialized] public static Array viewItemTexAry = new Array();

	/// <summary>
	/// Best park scores; setScoreTable picks one by id 0 to 7 in the order declared here, and
	/// GetRankWWw sends all of them except scoreTutor.
	/// </summary>
	[System.NonSerialized] public static int scoreTutor;
	
	[System.NonSerialized] public static int scoreSunny;
	
	[System.NonSerialized] public static int scoreNight;
	
	[System.NonSerialized] public static int scoreBig;
	
	[System.NonSerialized] public static int scoreSea;
	
	[System.NonSerialized] public static int scoreSteel;
	
	[System.NonSerialized] public static int scoreGarden;
	
	[System.NonSerialized] public static int scoreUpper;
	
	/// <summary>
	/// Event records chosen by setRecordTable ids 0 to 2 in declared order; they are sent to the
	/// ranking server as scoreEventA to scoreEventC.
	/// </summary>
	[System.NonSerialized] public static int recordTimeattack;
	
	[System.NonSerialized] public static int recordAcross;
	
	[System.NonSerialized] public static int recordDownhill;
	
	/// <summary>
	/// Raised by setBoxCountH and setBoxCountT and reported in every RequestWWW post.
	/// </summary>
	[System.NonSerialized] public static int getboxCountHundred;
	
	[System.NonSerialized] public static int getboxCountThousand;

	/// <summary>
	/// Static, so it survives a reload of this component: once the first Start sets it, later Awake
	/// and Start calls return at once, and the load and registration do not run a second time.
	/// </summary>
	[System.NonSerialized] public static bool flgOnGame = false;
	
	/// <summary>
	/// Cleared by Awake and set once the startup server exchange ends for a known user, or when
	/// setLanguage finishes a new user's setup.
	/// </summary>
	[System.NonSerialized] public static bool flgSetDB = false;
	
	/// <summary>
	/// Set by ResponceCheckForTimeOutWWW when the wait limit passes; the caller then treats the
	/// request as failed.
	/// </summary>
	[System.NonSerialized] public static bool flgTimeOut;
	
	/// <summary>
	/// Re-registration state: another script sets 2, Update turns it into 1 while RequestWWW runs,
	/// and RequestWWW returns it to 0. At 0, RequestWWW takes the startup path that hides the
	/// loading screen.
	/// </summary>
	[System.NonSerialized] public static int flgReRegister;
	
	[System.NonSerialized] public static int flgPayInfo;
	
	[System.NonSerialized] public static bool flgNoAd;
	
	[System.NonSerialized] public static bool flgBoost;
	
	/// <summary>
	/// Raised when the server reply carries wlb=true and cleared by setGotWLB; neither this flag
	/// nor isDLogBo is saved, so both last for one run only.
	/// </summary>
	[System.NonSerialized] public static bool isWLogBo;
	
	/// <summary>
	/// Raised on a pcr=true reply only while isWLogBo is false, so a single reply never raises both
	/// flags.
	/// </summary>
	[System.NonSerialized] public static bool isDLogBo;
	
	[System.NonSerialized] public static bool isFirstRecycle;
	
	/// <summary>
	/// Reset to 100 and saved whenever the reply carries pcr=true; decrementParkCoin lowers it.
	/// </summary>
	[System.NonSerialized] public static int lastParkCoin;
	
	/// <summary>
	/// Steps 0, 1, 2 and back to 0 on each pcr=true reply; a new install starts at 1.
	/// </summary>
	[System.NonSerialized] public static int eventTodayPark;
	
	/// <summary>
	/// Reset to 0 by each pcr=true reply and raised by incrementEventPlayCount.
	/// </summary>
	[System.NonSerialized] public static int eventPlayCount;
	
	[System.NonSerialized] public static int EventPoints;
	
	[System.NonSerialized] public static int currentBuyCoin;


	//--------------- option----------
	
	[System.NonSerialized] public static int btnSize;
	
	/// <summary>
	/// Saved under the key buttonType; btnSize and muteLevel use the keys buttonSize and muteLevel,
	/// and the change methods set all three.
	/// </summary>
	[System.NonSerialized] public static int btnType;
	
	[System.NonSerialized] public static int muteLevel;

	
	//--------------- ranking ---------------

	[System.NonSerialized] public static string userName;
	
	/// <summary>
	/// Name waiting to be registered: while it is non-empty, Update sends a type-0 rank request
	/// with it, and only a successful reply moves it into userName and clears it.
	/// </summary>
	[System.NonSerialized] public static string kariName;
	
	/// <summary>
	/// Rank request state: 4 asks Update to start a request, 3 means one is running, and 2 means it
	/// has finished, with or without success.
	/// </summary>
	[System.NonSerialized] public static int flgRankInfo;
	
	/// <summary>
	/// Raw body of the last rank reply, or empty after a failed request.
	/// </summary>
	[System.NonSerialized] public static string rankingText;
	
	/// <summary>
	/// Rank shown on the first listed row; GetRankWWw sets it to userRank minus userPos and
	/// advances it row by row while it labels the rows.
	/// </summary>
	public int listTopRank;
	
	public int userRank;
	
	[System.NonSerialized] public static string rankAllCnt;
	
	[System.NonSerialized] public static int userPos;
	
	/// <summary>
	/// Sale state from the first field of each update reply; values above 4 are lowered by 3, and
	/// Awake sets 1 before any reply arrives.
	/// </summary>
	[System.NonSerialized] public static int flgSale;
	
	/// <summary>
	/// One entry per displayed character: the position of that character in
	/// ClothingShopMenu.charName, or 41 for slots past the end of the text.
	/// </summary>
	[System.NonSerialized] public static int[] rankingAllIndex = new int[231];
	
	/// <summary>
	/// One entry per ranking row, 1 by default; for the RANK_EVENT_A board, a 5-character score
	/// sets 3 and a 4-character score sets 2.
	/// </summary>
	[System.NonSerialized] public static int[] rankingDots = new int[11];

	
	
	// The ranking and registration server's base address, ending in "/", as the inspector sets it.
	public string ServerURL;
	
	/// <summary>
	/// Runs before Start. Once flgOnGame is set it does nothing; otherwise it resets the request
	/// flags and shows the loading screen that RequestWWW later hides.
	/// </summary>
	public void Awake () {
		if (flgOnGame == true) return;
		
		flgSetDB = false;
		flgReRegister = 0;
		flgPayInfo = -1;
		flgSale = 1;
		rankingText = string.Empty;
		ClothingShopMenu.setLoadingMC();
		ClothingShopMenu.showLoadingDb();
	}
	
	/// <summary>
	/// A coroutine Start: the store load finishes before RequestWWW begins, so the first server
	/// post carries either loaded values or defaults.
	/// </summary>
	public IEnumerator Start(){
		if (flgOnGame == true) yield break;
		
		flgOnGame = true;

		// The zdb store must sit on the same GameObject. Every static setter writes through this
		// reference, so none of them may run before this line.
		SaveStore = (zdb)GetComponent("zdb");
		
		// The addItem methods read itemParam, so the constant tables are filled before any player
		// data is touched.
		initConstData();
		
		// Reset to zeros here. getVariableData then copies the saved equipment into it, while a
		// new user keeps the zeros, which match the default currentEquipIndex.
		tryEquipIndex = new int[5];
	
		// setVariableData writes hasTable last, so without it no complete table was saved and
		// defaults are built and saved instead.
		if (!SaveStore.getBool("hasTable")) {
			Debug.Log("newUser");
			// Defaults first, then a full save, so the store holds a complete table before the
			// server is contacted.
			yield return StartCoroutine(buildVariableData());
			yield return StartCoroutine(setVariableData());
			
		} else {
			Debug.Log("updateUser");
			yield return StartCoroutine(getVariableData());
		}
		// Started rather than awaited: Start ends while the post is still in flight. RequestWWW
		// signals completion through flgSetDB or by opening the language selection.
		StartCoroutine(RequestWWW());
	}
	
	/// <summary>
	/// reqType 0 registers kariName and uploads every positive score. reqType 1 fetches the board
	/// named by ClothingShopMenu.getRankParkName and sends only that board's score. Either way the
	/// reply is parsed into rankingAllIndex, and flgRankInfo ends at 2.
	/// </summary>
	public IEnumerator GetRankWWw(int reqType, string playerName){
		WWWForm form = new WWWForm();
		string rankPark = ClothingShopMenu.getRankParkName();
		form.AddField("id", userId);
		form.AddField("name", playerName);
		form.AddField("rankPark", rankPark);
		form.AddField("requestType", reqType);
		// Zero scores are left out, so the server receives only the boards that have a positive
		// score.
		if (reqType == 0) {
			if (scoreSunny > 0) 		form.AddField("scoreParkA" , scoreSunny);
			if (scoreNight > 0) 		form.AddField("scoreParkB" , scoreNight);
			if (scoreBig > 0) 		form.AddField("scoreParkC" , scoreBig);
			if (scoreSea > 0) 		form.AddField("scoreParkD" , scoreSea);
			if (scoreSteel > 0) 		form.AddField("scoreParkE" , scoreSteel);
			if (scoreGarden > 0) 		form.AddField("scoreParkF" , scoreGarden);
			if (scoreUpper > 0) 		form.AddField("scoreParkG" , scoreUpper);
			if (recordTimeattack > 0) 	form.AddField("scoreEventA" , recordTimeattack);
			if (recordAcross > 0) 		form.AddField("scoreEventB" , recordAcross);
			if (recordDownhill > 0)		form.AddField("scoreEventC" , recordDownhill);
		} else if (reqType == 1) {
			if (rankPark == "RANK_PARK_A"  ) form.AddField("score"  , scoreSunny);
			if (rankPark == "RANK_PARK_B"  ) form.AddField("score"  , scoreNight);
			if (rankPark == "RANK_PARK_C"  ) form.AddField("score"  , scoreBig);
			if (rankPark == "RANK_PARK_D"  ) form.AddField("score"  , scoreSea);
			if (rankPark == "RANK_PARK_E"  ) form.AddField("score"  , scoreSteel);
			if (rankPark == "RANK_PARK_F"  ) form.AddField("score"  , scoreGarden);
			if (rankPark == "RANK_PARK_G"  ) form.AddField("score"  , scoreUpper);
			if (rankPark == "RANK_EVENT_A" ) form.AddField("score"  , recordTimeattack);
			if (rankPark == "RANK_EVENT_B" ) form.AddField("score"  , recordAcross);
			if (rankPark == "RANK_EVENT_C" ) form.AddField("score"  , recordDownhill);
		}
		
		// Both requests post to pages named by appending a suffix to ServerURL.
		WWW www = new WWW(ServerURL + "_rank.php", form);
		// Waits at most 5 seconds through the polling coroutine instead of yielding the WWW
		// directly, so a stalled request cannot hold this coroutine.
		yield return StartCoroutine(ResponceCheckForTimeOutWWW (www, 5f));
		// An empty body also counts as failure, because the parse below needs at least three
		// fields.
		if (flgTimeOut || www.error != null || www.text == string.Empty) {
			Debug.Log("FAILED");
			// rankingAllIndex is not rewritten on failure, so it still holds the last successful
			// ranking.
			rankingText = string.Empty;
		} else {
			if (reqType == 0) {
				// Only a successful type-0 reply confirms the new name; the name is then saved and
				// the pending name cleared.
				userName = kariName;
				SaveStore.setString("userName", userName);
				kariName = string.Empty;
			}
			rankingText = www.text;
			Debug.Log(rankingText);
			
			// Reply layout: user rank, user position in the list, total count, then three fields
			// per listed row: a first field, the score, and a dash-separated year-month-day field.
			// For example, a reply starting "12,3,500" gives userRank 12, userPos 3 and a first
			// listed rank of 9.
			string[] resultArray = rankingText.Split(","[0]);
			userRank = int.Parse(resultArray[0]);
			userPos = int.Parse(resultArray[1]);
			rankAllCnt = resultArray[2];
			listTopRank = userRank - userPos;
			
			int aDotIndex = 0;
			rankingDots = new int[11]{1,1,1,1,1,1,1,1,1,1,1};
			// The first pass reshapes the row fields in place. It starts at index 3, so i%3 is 0,
			// 1 and 2 for a row's first field, score and date.
			for (var i = 3; i < resultArray.Length; i++) {
				// Dates become month, day and year minus 2000 with no separators, six characters
				// when every part has two digits. The continue skips the padding below.
				if (i%3 == 2) {
					string[] dateParts = resultArray[i].Split("-"[0]);
					int year = int.Parse(dateParts[0]);
					dateParts[0] = (year-2000).ToString();
					resultArray[i] = dateParts[1]+dateParts[2]+dateParts[0];
					continue;
				} else if (rankPark == "RANK_EVENT_A" && i%3 == 1) {
					if (resultArray[i].Length == 5) rankingDots[aDotIndex] = 3;
					if (resultArray[i].Length == 4) rankingDots[aDotIndex] = 2;
					aDotIndex++;
				}
				
				// Other fields are padded on the right to at least 5 characters; longer values are
				// kept whole, so a long field widens its row.
				while (resultArray[i].Length < 5) {
					resultArray[i] = resultArray[i] + " ";
				}
			}
			
			var resultStr = string.Empty;
			var rankLabel = string.Empty;
			// The second pass joins everything into one string and puts a 5-character rank label
			// in front of each row.
			for (var j = 3; j < resultArray.Length; j++) {
				if (j%3 == 0) {
					// A row whose padded score equals the score of the row above reuses that row's
					// label but still advances the counter. Tied rows share a rank and the next
					// score skips ahead: scores 500, 500, 400 starting at 9 are labelled 9, 9, 11.
					if (j >= 6 && resultArray[j+1] == resultArray[j-2]) {
						listTopRank++;
					} else {
						// A score of exactly 99999 that does not tie the row above is labelled 1,
						// and the counter is not advanced.
						if (resultArray[j+1] == "99999"){
							rankLabel = "1"+"    ";
						} else {
							rankLabel = listTopRank.ToString();
							listTopRank++;
						}
						while (rankLabel.Length < 5) {
							rankLabel = rankLabel + " ";
						}
					}
					resultStr += rankLabel;
				}
				resultStr += resultArray[j];
			}
			
			// Each of the 231 slots gets its character's position in ClothingShopMenu.charName;
			// IndexOf gives -1 for a character not in that string. A row of three 5-character
			// fields plus a 6-character date is 21 characters, so 231 slots hold 11 such rows.
			for (var k = 0; k < 231; k++) {
				if (k < resultStr.Length) {
					rankingAllIndex[k] = ClothingShopMenu.charName.IndexOf(resultStr[k]);
				} else {
					rankingAllIndex[k] = 41;
				}
			}
		}
		// Cleared only after the failure test above has read it, so the next request starts
		// without a stale timeout.
		if (flgTimeOut) flgTimeOut = false;
		// Set on both paths, which ends state 3 whether or not the reply could be used.
		flgRankInfo = 2;
	}
	
	/// <summary>
	/// Posts the user id, box counts, the three equipped stat sums and the coin count. With userId
	/// 0 the reply body is the new id; otherwise it is a comma list of sale state, a wlb flag and a
	/// pcr flag.
	/// </summary>
	public IEnumerator RequestWWW () {
		var isNewUser = false;
		var form = new WWWForm();
		form.AddField("id", userId);
		Debug.Log(userId);
		form.AddField("boxHundredCount", getboxCountHundred);
		form.AddField("boxThousandCount", getboxCountThousand);
		form.AddField("push", putPushParam());
		form.AddField("ollie", putOllieParam());
		form.AddField("spin", putSpinParam());
		form.AddField("coin", currentHaveCoin);
		WWW www = new WWW(ServerURL + "_main.php", form);
		yield return StartCoroutine(ResponceCheckForTimeOutWWW (www, 5f));
		// Nothing is stored on failure; during a re-registration the menu is told through
		// flgPutError.
		if (flgTimeOut || www.error != null) {
			Debug.Log("failed:"+www.error);
			if (flgReRegister == 1) ClothingShopMenu.flgPutError = true;
		} else {
			if (userId == 0) {
				isNewUser = true;
				Debug.Log("successNewuser:"+www.text);
				// The whole body is parsed as the new id and saved at once, so the next launch
				// posts as this user.
				userId = int.Parse(www.text);
				SaveStore.setInt("userId", userId);
				if (flgReRegister == 1) ClothingShopMenu.flgSuccessReregister = true;
			} else {
				isNewUser = false;
				Debug.Log("maySuccessUpdate:"+www.text);
				string[] replyFields = www.text.Split(","[0]);
				flgSale = int.Parse(replyFields[0]);
				// Values above 4 drop by 3: 5 becomes 2 and 6 becomes 3.
				if (flgSale > 4) flgSale -= 3;
				if (replyFields[1] == "wlb=true") isWLogBo = true;
				// pcr=true resets the park coins to 100 and the event play count to 0, and steps
				// eventTodayPark through 0, 1, 2; each value is saved immediately.
				if (replyFields[2] == "pcr=true") {
					if (!isWLogBo ) isDLogBo = true;
					lastParkCoin = 100;
					SaveStore.setIntEnc("lastParkCoin", 100);
					eventPlayCount = 0;
					SaveStore.setIntEnc("eventPlayCount", 0);
					eventTodayPark += 1;
					if (eventTodayPark == 3) eventTodayPark = 0;
					SaveStore.setIntEnc("eventTodayPark", eventTodayPark);
				}
			}
		}
		
		// At 0 this was the startup request. The loading screen closes, and a new user goes on to
		// pick a language, after which setLanguage sets flgSetDB. Every other case sets flgSetDB
		// here, including a failed post.
		if (flgReRegister == 0) {
			ClothingShopMenu.hideLoadingDb();
			if (isNewUser) {
				ClothingShopMenu.selectLanguage();
			} else {
				flgSetDB = true;
			}
		} else {
			// A re-registration ends here and leaves the loading screen and flgSetDB unchanged.
			flgReRegister = 0;
		}
		
		// flgTimeOut is shared; RequestWWW and GetRankWWw each clear it once their reply is handled.
		if (flgTimeOut) flgTimeOut = false;
	}
	
	/// <summary>
	/// Polls once per frame until the request is done or timeout seconds of scaled game time pass,
	/// then waits one more frame. It sets flgTimeOut but never clears it; the caller does that.
	/// </summary>
	public IEnumerator ResponceCheckForTimeOutWWW (WWW www,float timeout) {
		float requestTime = Time.time;
		while (!www.isDone) {
			if (Time.time - requestTime >= timeout) {
				Debug.Log("TimeOut");
				flgTimeOut = true;
				break;
			}else{
				yield return 0;
			}
		}
		yield return 0;
	}
	
	/// <summary>
	/// Turns the request flags that other scripts set into coroutines. Each flag is moved on first,
	/// so the next frame does not start the same request again.
	/// </summary>
	public void Update () {
		if (flgReRegister == 2) {
			flgReRegister = 1;
			StartCoroutine(RequestWWW());
		}
		if (flgRankInfo == 4) {
			flgRankInfo = 3;
			// A pending kariName means registration (type 0); otherwise the saved userName is used
			// to fetch the board (type 1).
			if (kariName != string.Empty && kariName != null) {
				StartCoroutine(GetRankWWw(0, kariName));
			} else {
				StartCoroutine(GetRankWWw(1, userName));
			}
		}
	}
	

	
	/// <summary>
	/// Finishes a new user's setup: it saves the chosen language and sets flgSetDB, which
	/// RequestWWW leaves false for new users.
	/// </summary>
	public static void setLanguage(string lang){
		language = lang;
		SaveStore.setString("language", language);
		flgSetDB = true;
	}

	/// <summary>
	/// Adds 100 to column 0 of the equipped row of each kind. With the starter outfit, where every
	/// slot is row 0, that is 100+20+0+10+30+10 = 170. The int cast after each addition drops
	/// fractions step by step.
	/// </summary>
	public static int putPushParam() {
		int pushParam = 100;
		pushParam = (int)(pushParam + paramHaveShirts[currentEquipIndex[0],0]);
		pushParam = (int)(pushParam + paramHaveCap[currentEquipIndex[1],0]);
		pushParam = (int)(pushParam + paramHavePants[currentEquipIndex[2],0]);
		pushParam = (int)(pushParam + paramHaveBoard[currentEquipIndex[3],0]);
		pushParam = (int)(pushParam + paramHaveShoes[currentEquipIndex[4],0]);
		return pushParam;
	}
	/// <summary>
	/// The same sum over column 1; the starter outfit gives 100+20+0+20+30+10 = 180.
	/// </summary>
	public static int putOllieParam() {
		int ollieParam = 100;
		ollieParam = (int)(ollieParam + paramHaveShirts[currentEquipIndex[0],1]);
		ollieParam = (int)(ollieParam + paramHaveCap[currentEquipIndex[1],1]);
		ollieParam = (int)(ollieParam + paramHavePants[currentEquipIndex[2],1]);
		ollieParam = (int)(ollieParam + paramHaveBoard[currentEquipIndex[3],1]);
		ollieParam = (int)(ollieParam + paramHaveShoes[currentEquipIndex[4],1]);
		return ollieParam;
	}
	/// <summary>
	/// The same sum over column 2; the starter outfit gives 100+10+0+20+20+10 = 160.
	/// </summary>
	public static int putSpinParam() {
		int spinParam = 100;
		spinParam = (int)(spinParam + paramHaveShirts[currentEquipIndex[0],2]);
		spinParam = (int)(spinParam + paramHaveCap[currentEquipIndex[1],2]);
		spinParam = (int)(spinParam + paramHavePants[currentEquipIndex[2],2]);
		spinParam = (int)(spinParam + paramHaveBoard[currentEquipIndex[3],2]);
		spinParam = (int)(spinParam + paramHaveShoes[currentEquipIndex[4],2]);
		return spinParam;
	}
	/// <summary>
	/// Combines the three sums above, chosen by name; any name other than ollie or spin falls back
	/// to push, column 0. The integer total is returned as a float.
	/// </summary>
	public static float getCurrentParam(string statName) {
		int paramSum = 100;
		var column = 0;
		if (statName == "push") column = 0;
		else if (statName == "ollie") column = 1;
		else if (statName == "spin") column = 2;
		paramSum = (int)(paramSum + paramHaveShirts[currentEquipIndex[0],column]);
		paramSum = (int)(paramSum + paramHaveCap[currentEquipIndex[1],column]);
		paramSum = (int)(paramSum + paramHavePants[currentEquipIndex[2],column]);
		paramSum = (int)(paramSum + paramHaveBoard[currentEquipIndex[3],column]);
		paramSum = (int)(paramSum + paramHaveShoes[currentEquipIndex[4],column]);
		return paramSum;
	}

	/// <summary>
	/// Clears the flag that a server reply raised; it is not saved, so the change lasts for this
	/// run only.
	/// </summary>
	public static void setGotWLB() {
		isWLogBo = false;
	}
	/// <summary>
	/// Clears isDLogBo for this run only, since that flag is never saved.
	/// </summary>
	public static void setGotDLB() {
		isDLogBo = false;
	}
	
	/// <summary>
	/// Switches the first-recycle flag off for good by saving it; buildVariableData starts it as
	/// true.
	/// </summary>
	public static void endFlgRecycleTutor() {
		isFirstRecycle = false;
		SaveStore.setBool("isFirstRecycle", isFirstRecycle);
	}
	
	/// <summary>
	/// Nothing in this class turns the flag back off once it is set and saved.
	/// </summary>
	public static void setFlgNoAd() {
		flgNoAd = true;
		SaveStore.setBool("flgNoAd", flgNoAd);
	}

	public static void setFlgBoost(bool on) {
		flgBoost = on;
		SaveStore.setBool("flgBoost", flgBoost);
	}

	/// <summary>
	/// A negative diff spends coins; the new total is saved with the encoded setter under
	/// currentHaveCoin.
	/// </summary>
	public static void setCoinFluct(int diff) {
		currentHaveCoin += diff;
		SaveStore.setIntEnc("currentHaveCoin", currentHaveCoin);
	}
	
	/// <summary>
	/// Event points are kept under the short key ep, which getVariableData and setVariableData use
	/// as well.
	/// </summary>
	public static void setEpFluct(int diff) {
		EventPoints += diff;
		SaveStore.setIntEnc("ep", EventPoints);
	}
	
	/// <summary>
	/// The count saved here lasts until the next pcr=true reply resets it to 100.
	/// </summary>
	public static void decrementParkCoin(int coins) {
		lastParkCoin -= coins;
		Debug.Log(lastParkCoin);
		SaveStore.setIntEnc("lastParkCoin", lastParkCoin);
	}
	
	public static void incrementEventPlayCount() {
		eventPlayCount += 1;
		SaveStore.setIntEnc("eventPlayCount", eventPlayCount);
	}
	
	/// <summary>
	/// These two counts use plain setInt, not the encoded setter, so getVariableData reads them
	/// with getInt.
	/// </summary>
	public static void setBoxCountH() {
		getboxCountHundred += 1;
		SaveStore.setInt("getboxCountHundred", getboxCountHundred);
	}
	public static void setBoxCountT() {
		getboxCountThousand += 1;
		SaveStore.setInt("getboxCountThousand", getboxCountThousand);
	}
	
	/// <summary>
	/// Marks a bonus as 1 in memory and in the store; the index must be 0 to 23, the size of
	/// gotBonus.
	/// </summary>
	public static void setGotBonus(int index) {
		gotBonus[index] = 1;
		SaveStore.setIntEnc("gotBonus"+index, 1);
	}
	/// <summary>
	/// Marks a bonus as 2, the other non-zero state, under the same store key that setGotBonus
	/// uses.
	/// </summary>
	public static void setGotBonusOff(int index) {
		gotBonus[index] = 2;
		SaveStore.setIntEnc("gotBonus"+index, 2);
	}
	
	/// <summary>
	/// Ids 0 to 7 select scoreTutor through scoreUpper in declaration order; any other id changes
	/// nothing. The new value replaces the old one without any comparison.
	/// </summary>
	public static void setScoreTable(int id, int val) {
		if (id == 0) {
			scoreTutor = val;
			SaveStore.setInt("scoreTutor", scoreTutor);
		} else if (id == 1) {
			scoreSunny = val;
			SaveStore.setInt("scoreSunny", scoreSunny);
		} else if (id == 2) {
			scoreNight = val;
			SaveStore.setInt("scoreNight", scoreNight);
		} else if (id == 3) {
			scoreBig = val;
			SaveStore.setInt("scoreBig", scoreBig);
		} else if (id == 4) {
			scoreSea = val;
			SaveStore.setInt("scoreSea", scoreSea);
		} else if (id == 5) {
			scoreSteel = val;
			SaveStore.setInt("scoreSteel", scoreSteel);
		} else if (id == 6) {
			scoreGarden = val;
			SaveStore.setInt("scoreGarden", scoreGarden);
		} else if (id == 7) {
			scoreUpper = val;
			SaveStore.setInt("scoreUpper", scoreUpper);
		}
	}
	
	/// <summary>
	/// Ids 0 to 2 select recordTimeattack, recordAcross and recordDownhill; any other id is
	/// ignored.
	/// </summary>
	public static void setRecordTable(int id, int val) {
		if (id == 0) {
			recordTimeattack = val;
			SaveStore.setInt("recordTimeattack", recordTimeattack);
		} else if (id == 1) {
			recordAcross = val;
			SaveStore.setInt("recordAcross", recordAcross);
		} else if (id == 2) {
			recordDownhill = val;
			SaveStore.setInt("recordDownhill", recordDownhill);
		}
	}

	public static void changeButtonSize(int size) {
		btnSize = size;
		SaveStore.setInt("buttonSize", btnSize);
	}
	
	public static void changeButtonType(int type) {
		btnType = type;
		SaveStore.setInt("buttonType", btnType);
	}
	
	public static void changeMuteLevel(int level) {
		muteLevel = level;
		SaveStore.setInt("muteLevel", muteLevel);
	}
	

	
	/// <summary>
	/// numHaveShirts still holds the old count, so it is the slot of the pushed id. With one shirt
	/// owned, the new one goes into slot 1 under the keys currentHaveShirts1 and paramHaveShirts1_0
	/// to _2, and the count becomes 2. The item's stats are copied from itemParam by id and saved
	/// cast to int.
	/// </summary>
	public static void addItemShirts(int id) {
		currentHaveShirts.push(id);
		SaveStore.setIntEnc("currentHaveShirts"+numHaveShirts, (int)currentHaveShirts[numHaveShirts]);
		for (var j = 0; j < 3; j++) {
			paramHaveShirts[numHaveShirts,j] =itemParam[id,j];
			SaveStore.setIntEnc("paramHaveShirts"+numHaveShirts+"_"+j, (int)paramHaveShirts[numHaveShirts,j]);
		}
		numHaveShirts = currentHaveShirts.length;
		SaveStore.setInt("numHaveShirts", numHaveShirts);
	}
	
	/// <summary>
	/// The same steps as addItemShirts, for pants; paramHavePants holds at most 31 rows.
	/// </summary>
	public static void addItemPants(int id) {
		currentHavePants.push(id);
		SaveStore.setIntEnc("currentHavePants"+numHavePants, (int)currentHavePants[numHavePants]);
		for (var j = 0; j < 3; j++) {
			paramHavePants[numHavePants,j] =itemParam[id,j];
			SaveStore.setIntEnc("paramHavePants"+numHavePants+"_"+j, (int)paramHavePants[numHavePants,j]);
		}
		numHavePants = currentHavePants.length;
		SaveStore.setInt("numHavePants", numHavePants);
	}
	
	/// <summary>
	/// The same steps as addItemShirts, for boards; paramHaveBoard holds at most 31 rows.
	/// </summary>
	public static void addItemBoard(int id) {
		currentHaveBoard.push(id);
		SaveStore.setIntEnc("currentHaveBoard"+numHaveBoard, (int)currentHaveBoard[numHaveBoard]);
		for (var j = 0; j < 3; j++) {
			paramHaveBoard[numHaveBoard,j] =itemParam[id,j];
			SaveStore.setIntEnc("paramHaveBoard"+numHaveBoard+"_"+j, (int)paramHaveBoard[numHaveBoard,j]);
		}
		numHaveBoard = currentHaveBoard.length;
		SaveStore.setInt("numHaveBoard", numHaveBoard);
	}
	
	/// <summary>
	/// The same steps as addItemShirts, for caps; paramHaveCap holds only 5 rows, and a new install
	/// already fills 4 of them.
	/// </summary>
	public static void addItemCap(int id) {
		currentHaveCap.push(id);
		SaveStore.setIntEnc("currentHaveCap"+numHaveCap, (int)currentHaveCap[numHaveCap]);
		for (var j = 0; j < 3; j++) {
			paramHaveCap[numHaveCap,j] =itemParam[id,j];
			SaveStore.setIntEnc("paramHaveCap"+numHaveCap+"_"+j, (int)paramHaveCap[numHaveCap,j]);
		}
		numHaveCap = currentHaveCap.length;
		SaveStore.setInt("numHaveCap", numHaveCap);
	}
	
	/// <summary>
	/// The same steps as addItemShirts, for shoes; paramHaveShoes holds 10 rows, and a new install
	/// already fills 4 of them.
	/// </summary>
	public static void addItemShoes(int id) {
		currentHaveShoes.push(id);
		SaveStore.setIntEnc("currentHaveShoes"+numHaveShoes, (int)currentHaveShoes[numHaveShoes]);
		for (var j = 0; j < 3; j++) {
			paramHaveShoes[numHaveShoes,j] =itemParam[id,j];
			SaveStore.setIntEnc("paramHaveShoes"+numHaveShoes+"_"+j, (int)paramHaveShoes[numHaveShoes,j]);
		}
		numHaveShoes = currentHaveShoes.length;
		SaveStore.setInt("numHaveShoes", numHaveShoes);
	}
	
	/// <summary>
	/// Commits the trial choice for one slot (0 shirt, 1 cap, 2 pants, 3 board, 4 shoes) and saves
	/// it; the stat sums use it from then on.
	/// </summary>
	public static void changeEquip(int index) {
		currentEquipIndex[index] = tryEquipIndex[index];
		SaveStore.setInt("currentEquipIndex"+index, currentEquipIndex[index]);
	}
	
	/// <summary>
	/// Rewrites the whole shirt list and its stat rows from memory, taking the count from the list;
	/// call it after editing currentHaveShirts or paramHaveShirts directly. Keys past a smaller new
	/// count stay in the store but are never read, because loading stops at the saved count.
	/// </summary>
	public static void updateTableShirts() {
		numHaveShirts = currentHaveShirts.length;
		SaveStore.setInt("numHaveShirts", numHaveShirts);
		for (var i = 0; i < numHaveShirts; i++){
			SaveStore.setIntEnc("currentHaveShirts"+i, (int)currentHaveShirts[i]);
			for (var j = 0; j < 3; j++) {
				SaveStore.setIntEnc("paramHaveShirts"+i+"_"+j, (int)paramHaveShirts[i,j]);
			}
		}
	}
	
	/// <summary>
	/// The same full rewrite as updateTableShirts, for caps.
	/// </summary>
	public static void updateTableCap() {
		numHaveCap = currentHaveCap.length;
		SaveStore.setInt("numHaveCap", numHaveCap);
		for (var i = 0; i < numHaveCap; i++){
			SaveStore.setIntEnc("currentHaveCap"+i, (int)currentHaveCap[i]);
			for (var j = 0; j < 3; j++) {
				SaveStore.setIntEnc("paramHaveCap"+i+"_"+j, (int)paramHaveCap[i,j]);
			}
		}
	}
	
	/// <summary>
	/// The same full rewrite as updateTableShirts, for pants.
	/// </summary>
	public static void updateTablePants() {
		numHavePants = currentHavePants.length;
		SaveStore.setInt("numHavePants", numHavePants);
		for (var i = 0; i < numHavePants; i++){
			SaveStore.setIntEnc("currentHavePants"+i, (int)currentHavePants[i]);
			for (var j = 0; j < 3; j++) {
				SaveStore.setIntEnc("paramHavePants"+i+"_"+j, (int)paramHavePants[i,j]);
			}
		}
	}
	
	/// <summary>
	/// The same full rewrite as updateTableShirts, for boards.
	/// </summary>
	public static void updateTableBoard() {
		numHaveBoard = currentHaveBoard.length;
		SaveStore.setInt("numHaveBoard", numHaveBoard);
		for (var i = 0; i < numHaveBoard; i++){
			SaveStore.setIntEnc("currentHaveBoard"+i, (int)currentHaveBoard[i]);
			for (var j = 0; j < 3; j++) {
				SaveStore.setIntEnc("paramHaveBoard"+i+"_"+j, (int)paramHaveBoard[i,j]);
			}
		}
	}
	
	/// <summary>
	/// The same full rewrite as updateTableShirts, for shoes.
	/// </summary>
	public static void updateTableShoes() {
		numHaveShoes = currentHaveShoes.length;
		SaveStore.setInt("numHaveShoes", numHaveShoes);
		for (var i = 0; i < numHaveShoes; i++){
			SaveStore.setIntEnc("currentHaveShoes"+i, (int)currentHaveShoes[i]);
			for (var j = 0; j < 3; j++) {
				SaveStore.setIntEnc("paramHaveShoes"+i+"_"+j, (int)paramHaveShoes[i,j]);
			}
		}
	}

	/// <summary>
	/// Runs to completion on its first step, since it yields only at the end. Boolean entries are
	/// compared with true, so anything else reads as false. Each owned-item list is read up to its
	/// saved count, with its stat rows in the same slots.
	/// </summary>
	public IEnumerator getVariableData() {
		var isKey = true;
		
		// setVariableData sets the same key before it writes, so loading and saving use one key
		// for the store.
		SaveStore.setDBKey("YOUR_DB_KEY");

		userId = SaveStore.getInt("userId");

		language = SaveStore.getString("language");

		userName = SaveStore.getString("userName");
		if (SaveStore.getBool("isFirstRecycle") == isKey) isFirstRecycle = true; else isFirstRecycle = false;
		if (SaveStore.getBool("flgNoAd") == isKey) flgNoAd = true; else flgNoAd = false;
		if (SaveStore.getBool("flgBoost") == isKey) flgBoost = true; else flgBoost = false;
		currentHaveCoin = SaveStore.getIntEnc("currentHaveCoin");
		lastParkCoin = SaveStore.getIntEnc("lastParkCoin");
		EventPoints = SaveStore.getIntEnc("ep");
		eventTodayPark = SaveStore.getIntEnc("eventTodayPark");
		eventPlayCount = SaveStore.getIntEnc("eventPlayCount");

		btnSize = SaveStore.getInt("buttonSize");
		
		btnType = SaveStore.getInt("buttonType");
		
		muteLevel = SaveStore.getInt("muteLevel");
		
		scoreTutor = SaveStore.getInt("scoreTutor");
		scoreSunny = SaveStore.getInt("scoreSunny");
		scoreNight = SaveStore.getInt("scoreNight");
		scoreBig = SaveStore.getInt("scoreBig");
		scoreSea = SaveStore.getInt("scoreSea");
		scoreSteel = SaveStore.getInt("scoreSteel");
		scoreGarden = SaveStore.getInt("scoreGarden");
		scoreUpper = SaveStore.getInt("scoreUpper");
		
		recordTimeattack = SaveStore.getInt("recordTimeattack");
		recordAcross = SaveStore.getInt("recordAcross");
		recordDownhill = SaveStore.getInt("recordDownhill");
		
		// All 24 bonus entries are read, whether or not each was ever set.
		for (var i = 0; i < 24; i++) gotBonus[i] = SaveStore.getIntEnc("gotBonus"+i);
		
		getboxCountHundred = SaveStore.getInt("getboxCountHundred");
		getboxCountThousand = SaveStore.getInt("getboxCountThousand");
		
		// After a load, trial and committed equipment start out equal.
		for (var j = 0; j < 5; j++) {
			currentEquipIndex[j] = SaveStore.getInt("currentEquipIndex"+j);
			tryEquipIndex[j] = currentEquipIndex[j];
		}
		
		numHaveShirts = SaveStore.getInt("numHaveShirts");
		for (var i = 0; i < numHaveShirts; i++){
			currentHaveShirts[i] =SaveStore.getIntEnc("currentHaveShirts"+i);
			for (var j = 0; j < 3; j++) {
				paramHaveShirts[i,j] =SaveStore.getIntEnc("paramHaveShirts"+i+"_"+j);
			}
		}
		
		numHaveCap = SaveStore.getInt("numHaveCap");
		for (var i = 0; i < numHaveCap; i++){
			currentHaveCap[i] =SaveStore.getIntEnc("currentHaveCap"+i);
			for (var j = 0; j < 3; j++) {
				paramHaveCap[i,j] =SaveStore.getIntEnc("paramHaveCap"+i+"_"+j);
			}
		}
		
		numHavePants = SaveStore.getInt("numHavePants");
		for (var i = 0; i < numHavePants; i++){
			currentHavePants[i] =SaveStore.getIntEnc("currentHavePants"+i);
			for (var j = 0; j < 3; j++) {
				paramHavePants[i,j] =SaveStore.getIntEnc("paramHavePants"+i+"_"+j);
			}
		}
		
		numHaveBoard = SaveStore.getInt("numHaveBoard");
		for (var i = 0; i < numHaveBoard; i++){
			currentHaveBoard[i] =SaveStore.getIntEnc("currentHaveBoard"+i);
			for (var j = 0; j < 3; j++) {
				paramHaveBoard[i,j] =SaveStore.getIntEnc("paramHaveBoard"+i+"_"+j);
			}
		}

		numHaveShoes = SaveStore.getInt("numHaveShoes");
		for (var i = 0; i < numHaveShoes; i++){
			currentHaveShoes[i] =SaveStore.getIntEnc("currentHaveShoes"+i);
			for (var j = 0; j < 3; j++) {
				paramHaveShoes[i,j] =SaveStore.getIntEnc("paramHaveShoes"+i+"_"+j);
			}
		}
		yield break;
	}
	
	/// <summary>
	/// Default profile for a first launch: unregistered id 0, English, 100 park coins, event park
	/// 1, button size 1 and a starter outfit. Nothing is saved here; setVariableData does that
	/// next.
	/// </summary>
	public IEnumerator buildVariableData() {
		userId = 0;

		language = "en";

		userName = string.Empty;
		
		isWLogBo = false;
		isDLogBo = false;
		isFirstRecycle = true;
		flgNoAd = false;
		flgBoost = false;
		currentHaveCoin = 0;
		lastParkCoin = 100;
		EventPoints = 0;
		eventTodayPark = 1;
		eventPlayCount = 0;
		
		btnSize = 1;
		
		btnType = 0;
		
		muteLevel = 0;
		
		scoreTutor = 0;
		scoreSunny = 0;
		scoreNight = 0;
		scoreBig = 0;
		scoreSea = 0;
		scoreSteel = 0;
		scoreGarden = 0;
		scoreUpper = 0;
		
		recordTimeattack = 0;
		recordAcross = 0;
		recordDownhill = 0;
		
		// A fresh array replaces any earlier state, so every bonus starts at 0.
		gotBonus = new int[24];
		
		getboxCountHundred = 0;
		getboxCountThousand = 0;
		
		// All slots at 0 select the first owned item of each kind.
		currentEquipIndex = new int[5];
		
		// Each count matches the length of the list given next; addItem relies on that match for
		// the next free slot.
		numHaveShirts = 1;
		currentHaveShirts = new int[1];
		
		numHaveCap = 4;
		currentHaveCap = new int[] {111, 108, 109, 110};
		
		numHavePants = 1;
		currentHavePants = new int[] {53};
		
		numHaveBoard = 1;
		currentHaveBoard = new int[] {85};
		
		numHaveShoes = 4;
		currentHaveShoes = new int[] {112, 113, 114, 115};

		// These rows repeat the itemParam rows of the starter ids (0, 53, 85, 108 to 111 and 112
		// to 115), so a change to one of those itemParam rows needs the same change here.
		paramHaveShirts[0,0] = 20;
		paramHaveShirts[0,1] = 20;
		paramHaveShirts[0,2] = 10;

		paramHaveCap[0,0] = 0;
		paramHaveCap[0,1] = 0;
		paramHaveCap[0,2] = 0;
		
		paramHaveCap[1,0] = 0;
		paramHaveCap[1,1] = 0;
		paramHaveCap[1,2] = 0;
		
		paramHaveCap[2,0] = 0;
		paramHaveCap[2,1] = 0;
		paramHaveCap[2,2] = 0;
		
		paramHaveCap[3,0] = 0;
		paramHaveCap[3,1] = 0;
		paramHaveCap[3,2] = 0;

		paramHavePants[0,0] = 10;
		paramHavePants[0,1] = 20;
		paramHavePants[0,2] = 20;
		
		paramHaveBoard[0,0] = 30;
		paramHaveBoard[0,1] = 30;
		paramHaveBoard[0,2] = 20;
		
		paramHaveShoes[0,0] = 10;
		paramHaveShoes[0,1] = 10;
		paramHaveShoes[0,2] = 10;
		
		paramHaveShoes[1,0] = 10;
		paramHaveShoes[1,1] = 10;
		paramHaveShoes[1,2] = 10;

		paramHaveShoes[2,0] = 10;
		paramHaveShoes[2,1] = 10;
		paramHaveShoes[2,2] = 10;
		
		paramHaveShoes[3,0] = 10;
		paramHaveShoes[3,1] = 10;
		paramHaveShoes[3,2] = 10;
		yield break;
	}
	
	/// <summary>
	/// Writes every field to the store, the lists through the updateTable methods, and sets
	/// hasTable only after all of them; Start reads hasTable to choose between loading and
	/// rebuilding.
	/// </summary>
	public IEnumerator setVariableData() {
		SaveStore.setDBKey("YOUR_DB_KEY");

		SaveStore.setInt("userId", userId);

		SaveStore.setString("language", language);

		SaveStore.setString("userName", userName);
		SaveStore.setBool("isFirstRecycle", isFirstRecycle);
		SaveStore.setBool("flgNoAd", flgNoAd);
		SaveStore.setBool("flgBoost", flgBoost);
		SaveStore.setIntEnc("currentHaveCoin", currentHaveCoin);
		SaveStore.setIntEnc("lastParkCoin", lastParkCoin);
		SaveStore.setIntEnc("ep", EventPoints);
		SaveStore.setIntEnc("eventTodayPark", eventTodayPark);
		SaveStore.setIntEnc("eventPlayCount", eventPlayCount);

		SaveStore.setInt("buttonSize", btnSize);
		
		SaveStore.setInt("buttonType", btnType);
		
		SaveStore.setInt("muteLevel", muteLevel);
		
		SaveStore.setInt("scoreTutor", scoreTutor);
		SaveStore.setInt("scoreSunny", scoreSunny);
		SaveStore.setInt("scoreNight", scoreNight);
		SaveStore.setInt("scoreBig", scoreBig);
		SaveStore.setInt("scoreSea", scoreSea);
		SaveStore.setInt("scoreSteel", scoreSteel);
		SaveStore.setInt("scoreGarden", scoreGarden);
		SaveStore.setInt("scoreUpper", scoreUpper);
		
		SaveStore.setInt("recordTimeattack", recordTimeattack);
		SaveStore.setInt("recordAcross", recordAcross);
		SaveStore.setInt("recordDownhill", recordDownhill);
		
		for (var i = 0; i < 24; i++) SaveStore.setIntEnc("gotBonus"+i, gotBonus[i]);
		
		SaveStore.setInt("getboxCountHundred", getboxCountHundred);
		SaveStore.setInt("getboxCountThousand", getboxCountThousand);
		
		for (var j = 0; j < 5; j++) SaveStore.setInt("currentEquipIndex"+j, currentEquipIndex[j]);
		
		updateTableShirts();
		updateTableCap();
		updateTablePants();
		updateTableBoard();
		updateTableShoes();
		SaveStore.setBool("hasTable",true);
		yield break;
	}
	
	/// <summary>
	/// Rebuilt on the first Start of every launch and never saved. Owned items keep the stats
	/// copied when they were added, so a change to itemParam affects only items added later.
	/// </summary>
	public void initConstData() {
		itemTex100Ary = new int[] {94, 95, 35, 36, 37, 38, 72, 73, 89, 92, 91, 90, 24, 25, 28, 27, 26, 69, 65, 66, 67, 68, 84, 83, 88, 87, 86, 85, 33, 32, 31, 30, 29, 34, 64, 63, 62, 61, 60, 59, 14, 13, 12, 23, 22, 21, 20, 19, 18, 17, 16, 15, 58, 57, 56, 55, 54, 2, 11, 10, 9, 8, 7, 6, 5, 4, 3, 1};
		itemTex1000Ary = new int[] {160, 160, 160, 160, 137, 137, 128, 128, 119, 119, 129, 129, 159, 156, 158, 130, 93, 138, 139, 140, 122, 123, 145, 146, 132, 131, 133, 121, 143, 144, 124, 125, 147, 148, 141, 142, 120, 134, 135, 136, 149, 150, 126, 127, 157, 78, 41, 42, 43, 77, 70, 71, 35, 36, 96, 97, 102, 103, 37, 38, 72, 73, 98, 99, 105, 106, 46, 51, 39, 40, 94, 95, 74, 75, 81, 82, 80, 79, 100, 101, 47, 48, 44, 45, 49, 50, 151, 152};
		itemTex1000ForBox = new int[] {160, 137, 128, 119, 129, 159, 156, 158, 130, 93, 138, 139, 140, 122, 123, 145, 146, 132, 131, 133, 121, 143, 144, 124, 125, 147, 148, 141, 142, 120, 134, 135, 136, 149, 150, 126, 127, 157, 78, 41, 42, 43, 77, 70, 71, 35, 36, 96, 97, 102, 103, 37, 38, 72, 73, 98, 99, 105, 106, 46, 51, 39, 40, 94, 95, 74, 75, 81, 82, 80, 79, 100, 101, 47, 48, 44, 45, 49, 50, 151, 152, 137, 128, 119, 129, 159, 156, 158, 130, 93, 138, 139, 140, 122, 123, 145, 146, 132, 131, 133, 121, 143, 144, 124, 125, 147, 148, 141, 142, 120, 134, 135, 136, 149, 150, 126, 127, 157, 78, 41, 42, 43, 77, 70, 71, 35, 36, 96, 97, 102, 103, 37, 38, 72, 73, 98, 99, 105, 106, 46, 51, 39, 40, 94, 95, 74, 75, 81, 82, 80, 79, 100, 101, 47, 48, 44, 45, 49, 50, 151, 152};
		
		// Rows are item ids and columns are push, ollie and spin, matching the column mapping in
		// getCurrentParam.
		itemParam[  0, 0] = 20; itemParam[  0, 1] = 20; itemParam[  0, 2] = 10;
		itemParam[  1, 0] = 20; itemParam[  1, 1] = 20; itemParam[  1, 2] = 10;
		itemParam[  2, 0] = 20; itemParam[  2, 1] = 20; itemParam[  2, 2] = 10;
		itemParam[  3, 0] = 20; itemParam[  3, 1] = 20; itemParam[  3, 2] = 10;
		itemParam[  4, 0] = 20; itemParam[  4, 1] = 20; itemParam[  4, 2] = 10;
		itemParam[  5, 0] = 20; itemParam[  5, 1] = 20; itemParam[  5, 2] = 10;
		itemParam[  6, 0] = 20; itemParam[  6, 1] = 20; itemParam[  6, 2] = 10;
		itemParam[  7, 0] = 20; itemParam[  7, 1] = 20; itemParam[  7, 2] = 10;
		itemParam[  8, 0] = 20; itemParam[  8, 1] = 20; itemParam[  8, 2] = 10;
		itemParam[  9, 0] = 20; itemParam[  9, 1] = 20; itemParam[  9, 2] = 10;
		itemParam[ 10, 0] = 20; itemParam[ 10, 1] = 20; itemParam[ 10, 2] = 10;
		itemParam[ 11, 0] = 20; itemParam[ 11, 1] = 20; itemParam[ 11, 2] = 10;
		itemParam[ 12, 0] =  0; itemParam[ 12, 1] = 70; itemParam[ 12, 2] =  0;
		itemParam[ 13, 0] =  0; itemParam[ 13, 1] = 70; itemParam[ 13, 2] =  0;
		itemParam[ 14, 0] =  0; itemParam[ 14, 1] = 70; itemParam[ 14, 2] =  0;
		itemParam[ 15, 0] =  0; itemParam[ 15, 1] = 70; itemParam[ 15, 2] =  0;
		itemParam[ 16, 0] =  0; itemParam[ 16, 1] = 70; itemParam[ 16, 2] =  0;
		itemParam[ 17, 0] =  0; itemParam[ 17, 1] = 70; itemParam[ 17, 2] =  0;
		itemParam[ 18, 0] =  0; itemParam[ 18, 1] = 70; itemParam[ 18, 2] =  0;
		itemParam[ 19, 0] =  0; itemParam[ 19, 1] = 70; itemParam[ 19, 2] =  0;
		itemParam[ 20, 0] =  0; itemParam[ 20, 1] = 70; itemParam[ 20, 2] =  0;
		itemParam[ 21, 0] =  0; itemParam[ 21, 1] = 70; itemParam[ 21, 2] =  0;
		itemParam[ 22, 0] =  0; itemParam[ 22, 1] = 70; itemParam[ 22, 2] =  0;
		itemParam[ 23, 0] =  0; itemParam[ 23, 1] = 70; itemParam[ 23, 2] =  0;
		itemParam[ 24, 0] = 70; itemParam[ 24, 1] =  0; itemParam[ 24, 2] =  0;
		itemParam[ 25, 0] = 70; itemParam[ 25, 1] =  0; itemParam[ 25, 2] =  0;
		itemParam[ 26, 0] = 70; itemParam[ 26, 1] =  0; itemParam[ 26, 2] =  0;
		itemParam[ 27, 0] = 70; itemParam[ 27, 1] =  0; itemParam[ 27, 2] =  0;
		itemParam[ 28, 0] = 70; itemParam[ 28, 1] =  0; itemParam[ 28, 2] =  0;
		itemParam[ 29, 0] =  0; itemParam[ 29, 1] =  0; itemParam[ 29, 2] = 70;
		itemParam[ 30, 0] =  0; itemParam[ 30, 1] =  0; itemParam[ 30, 2] = 70;
		itemParam[ 31, 0] =  0; itemParam[ 31, 1] =  0; itemParam[ 31, 2] = 70;
		itemParam[ 32, 0] =  0; itemParam[ 32, 1] =  0; itemParam[ 32, 2] = 70;
		itemParam[ 33, 0] =  0; itemParam[ 33, 1] =  0; itemParam[ 33, 2] = 70;
		itemParam[ 34, 0] =  0; itemParam[ 34, 1] =  0; itemParam[ 34, 2] = 70;
		itemParam[ 35, 0] = 90; itemParam[ 35, 1] = 80; itemParam[ 35, 2] = 70;
		itemParam[ 36, 0] = 90; itemParam[ 36, 1] = 80; itemParam[ 36, 2] = 70;
		itemParam[ 37, 0] = 50; itemParam[ 37, 1] = 90; itemParam[ 37, 2] = 50;
		itemParam[ 38, 0] = 50; itemParam[ 38, 1] = 90; itemParam[ 38, 2] = 50;
		itemParam[ 39, 0] = 90; itemParam[ 39, 1] = 30; itemParam[ 39, 2] = 30;
		itemParam[ 40, 0] = 90; itemParam[ 40, 1] = 30; itemParam[ 40, 2] = 30;
		itemParam[ 41, 0] =120; itemParam[ 41, 1] =120; itemParam[ 41, 2] =120;
		itemParam[ 42, 0] =120; itemParam[ 42, 1] =120; itemParam[ 42, 2] =120;
		itemParam[ 43, 0] =120; itemParam[ 43, 1] = 50; itemParam[ 43, 2] =120;
		itemParam[ 44, 0] = 40; itemParam[ 44, 1] = 40; itemParam[ 44, 2] = 40;
		itemParam[ 45, 0] = 40; itemParam[ 45, 1] = 40; itemParam[ 45, 2] = 40;
		itemParam[ 46, 0] = 30; itemParam[ 46, 1] = 30; itemParam[ 46, 2] =120;
		itemParam[ 47, 0] = 50; itemParam[ 47, 1] = 20; itemParam[ 47, 2] = 50;
		itemParam[ 48, 0] = 50; itemParam[ 48, 1] = 20; itemParam[ 48, 2] = 50;
		itemParam[ 49, 0] = 20; itemParam[ 49, 1] = 50; itemParam[ 49, 2] = 30;
		itemParam[ 50, 0] = 20; itemParam[ 50, 1] = 50; itemParam[ 50, 2] = 30;
		itemParam[ 51, 0] = 80; itemParam[ 51, 1] =100; itemParam[ 51, 2] =  0;
		itemParam[ 52, 0] =180; itemParam[ 52, 1] = 50; itemParam[ 52, 2] = 50;
		
		itemParam[ 53, 0] = 10; itemParam[ 53, 1] = 20; itemParam[ 53, 2] = 20;
		itemParam[ 54, 0] = 10; itemParam[ 54, 1] = 20; itemParam[ 54, 2] = 20;
		itemParam[ 55, 0] = 10; itemParam[ 55, 1] = 20; itemParam[ 55, 2] = 20;
		itemParam[ 56, 0] = 10; itemParam[ 56, 1] = 20; itemParam[ 56, 2] = 20;
		itemParam[ 57, 0] = 10; itemParam[ 57, 1] = 20; itemParam[ 57, 2] = 20;
		itemParam[ 58, 0] = 10; itemParam[ 58, 1] = 20; itemParam[ 58, 2] = 20;
		itemParam[ 59, 0] =  0; itemParam[ 59, 1] =  0; itemParam[ 59, 2] = 60;
		itemParam[ 60, 0] =  0; itemParam[ 60, 1] =  0; itemParam[ 60, 2] = 60;
		itemParam[ 61, 0] =  0; itemParam[ 61, 1] =  0; itemParam[ 61, 2] = 60;
		itemParam[ 62, 0] =  0; itemParam[ 62, 1] =  0; itemParam[ 62, 2] = 60;
		itemParam[ 63, 0] =  0; itemParam[ 63, 1] =  0; itemParam[ 63, 2] = 60;
		itemParam[ 64, 0] =  0; itemParam[ 64, 1] =  0; itemParam[ 64, 2] = 60;
		itemParam[ 65, 0] = 60; itemParam[ 65, 1] =  0; itemParam[ 65, 2] =  0;
		itemParam[ 66, 0] = 60; itemParam[ 66, 1] =  0; itemParam[ 66, 2] =  0;
		itemParam[ 67, 0] = 60; itemParam[ 67, 1] =  0; itemParam[ 67, 2] =  0;
		itemParam[ 68, 0] = 60; itemParam[ 68, 1] =  0; itemParam[ 68, 2] =  0;
		itemParam[ 69, 0] = 60; itemParam[ 69, 1] =  0; itemParam[ 69, 2] =  0;
		itemParam[ 70, 0] = 70; itemParam[ 70, 1] = 70; itemParam[ 70, 2] = 70;
		itemParam[ 71, 0] = 70; itemParam[ 71, 1] = 70; itemParam[ 71, 2] = 70;
		itemParam[ 72, 0] = 30; itemParam[ 72, 1] = 30; itemParam[ 72, 2] = 90;
		itemParam[ 73, 0] = 30; itemParam[ 73, 1] = 30; itemParam[ 73, 2] = 90;
		itemParam[ 74, 0] = 90; itemParam[ 74, 1] = 20; itemParam[ 74, 2] = 20;
		itemParam[ 75, 0] = 90; itemParam[ 75, 1] = 20; itemParam[ 75, 2] = 20;
		itemParam[ 76, 0] = 20; itemParam[ 76, 1] =140; itemParam[ 76, 2] = 20;
		itemParam[ 77, 0] = 50; itemParam[ 77, 1] =120; itemParam[ 77, 2] = 50;
		itemParam[ 78, 0] =100; itemParam[ 78, 1] =100; itemParam[ 78, 2] =100;
		itemParam[ 79, 0] = 40; itemParam[ 79, 1] = 40; itemParam[ 79, 2] = 20;
		itemParam[ 80, 0] = 40; itemParam[ 80, 1] = 40; itemParam[ 80, 2] = 20;
		itemParam[ 81, 0] = 20; itemParam[ 81, 1] = 10; itemParam[ 81, 2] = 70;
		itemParam[ 82, 0] = 20; itemParam[ 82, 1] = 10; itemParam[ 82, 2] = 70;
		itemParam[ 83, 0] = 30; itemParam[ 83, 1] = 30; itemParam[ 83, 2] = 20;
		itemParam[ 84, 0] = 30; itemParam[ 84, 1] = 30; itemParam[ 84, 2] = 20;
		itemParam[ 85, 0] = 30; itemParam[ 85, 1] = 30; itemParam[ 85, 2] = 20;
		itemParam[ 86, 0] = 30; itemParam[ 86, 1] = 30; itemParam[ 86, 2] = 20;
		itemParam[ 87, 0] = 30; itemParam[ 87, 1] = 30; itemParam[ 87, 2] = 20;
		itemParam[ 88, 0] = 30; itemParam[ 88, 1] = 30; itemParam[ 88, 2] = 20;
		itemParam[ 89, 0] = 30; itemParam[ 89, 1] = 30; itemParam[ 89, 2] = 80;
		itemParam[ 90, 0] = 30; itemParam[ 90, 1] = 30; itemParam[ 90, 2] = 80;
		itemParam[ 91, 0] = 30; itemParam[ 91, 1] = 30; itemParam[ 91, 2] = 80;
		itemParam[ 92, 0] = 30; itemParam[ 92, 1] = 30; itemParam[ 92, 2] = 80;
		itemParam[ 93, 0] =150; itemParam[ 93, 1] =150; itemParam[ 93, 2] =150;
		itemParam[ 94, 0] = 70; itemParam[ 94, 1] = 70; itemParam[ 94, 2] = 70;
		itemParam[ 95, 0] = 70; itemParam[ 95, 1] = 70; itemParam[ 95, 2] = 70;
		itemParam[ 96, 0] = 90; itemParam[ 96, 1] = 90; itemParam[ 96, 2] = 50;
		itemParam[ 97, 0] = 90; itemParam[ 97, 1] = 90; itemParam[ 97, 2] = 50;
		itemParam[ 98, 0] = 30; itemParam[ 98, 1] = 80; itemParam[ 98, 2] = 90;
		itemParam[ 99, 0] = 30; itemParam[ 99, 1] = 80; itemParam[ 99, 2] = 90;
		itemParam[100, 0] = 40; itemParam[100, 1] = 40; itemParam[100, 2] = 40;
		itemParam[101, 0] = 40; itemParam[101, 1] = 40; itemParam[101, 2] = 40;
		itemParam[102, 0] = 50; itemParam[102, 1] =100; itemParam[102, 2] = 50;
		itemParam[103, 0] = 50; itemParam[103, 1] =100; itemParam[103, 2] = 50;
		itemParam[104, 0] = 70; itemParam[104, 1] = 70; itemParam[104, 2] =170;
		itemParam[105, 0] = 90; itemParam[105, 1] = 20; itemParam[105, 2] = 90;
		itemParam[106, 0] = 90; itemParam[106, 1] = 20; itemParam[106, 2] = 90;
		itemParam[107, 0] =  0; itemParam[107, 1] =  0; itemParam[107, 2] =  0;
		itemParam[108, 0] =  0; itemParam[108, 1] =  0; itemParam[108, 2] =  0;
		itemParam[109, 0] =  0; itemParam[109, 1] =  0; itemParam[109, 2] =  0;
		itemParam[110, 0] =  0; itemParam[110, 1] =  0; itemParam[110, 2] =  0;
		itemParam[111, 0] =  0; itemParam[111, 1] =  0; itemParam[111, 2] =  0;
		itemParam[112, 0] = 10; itemParam[112, 1] = 10; itemParam[112, 2] = 10;
		itemParam[113, 0] = 10; itemParam[113, 1] = 10; itemParam[113, 2] = 10;
		itemParam[114, 0] = 10; itemParam[114, 1] = 10; itemParam[114, 2] = 10;
		itemParam[115, 0] = 10; itemParam[115, 1] = 10; itemParam[115, 2] = 10;
		itemParam[116, 0] =110; itemParam[116, 1] =110; itemParam[116, 2] =110;
		itemParam[117, 0] =150; itemParam[117, 1] =150; itemParam[117, 2] =150;
		itemParam[118, 0] =140; itemParam[118, 1] =140; itemParam[118, 2] =180;
		itemParam[119, 0] =180; itemParam[119, 1] =200; itemParam[119, 2] =180;
		itemParam[120, 0] = 80; itemParam[120, 1] = 80; itemParam[120, 2] = 80;
		itemParam[121, 0] =100; itemParam[121, 1] =120; itemParam[121, 2] =180;
		itemParam[122, 0] =180; itemParam[122, 1] =100; itemParam[122, 2] =120;
		itemParam[123, 0] =120; itemParam[123, 1] =100; itemParam[123, 2] =180;
		itemParam[124, 0] = 70; itemParam[124, 1] =170; itemParam[124, 2] = 40;
		itemParam[125, 0] = 70; itemParam[125, 1] =170; itemParam[125, 2] = 40;
		itemParam[126, 0] =150; itemParam[126, 1] =120; itemParam[126, 2] =100;
		itemParam[127, 0] =150; itemParam[127, 1] =120; itemParam[127, 2] =100;
		itemParam[128, 0] =220; itemParam[128, 1] =180; itemParam[128, 2] =190;
		itemParam[129, 0] =170; itemParam[129, 1] =170; itemParam[129, 2] =150;
		itemParam[130, 0] = 30; itemParam[130, 1] = 50; itemParam[130, 2] =200;
		itemParam[131, 0] =150; itemParam[131, 1] =150; itemParam[131, 2] =100;
		itemParam[132, 0] =150; itemParam[132, 1] =150; itemParam[132, 2] =100;
		itemParam[133, 0] =150; itemParam[133, 1] =150; itemParam[133, 2] =100;
		itemParam[134, 0] =100; itemParam[134, 1] =100; itemParam[134, 2] =100;
		itemParam[135, 0] =100; itemParam[135, 1] =100; itemParam[135, 2] =100;
		itemParam[136, 0] =100; itemParam[136, 1] =100; itemParam[136, 2] =100;
		itemParam[137, 0] =180; itemParam[137, 1] =200; itemParam[137, 2] =180;
		itemParam[138, 0] =160; itemParam[138, 1] =150; itemParam[138, 2] =120;
		itemParam[139, 0] =120; itemParam[139, 1] =160; itemParam[139, 2] = 80;
		itemParam[140, 0] =120; itemParam[140, 1] =160; itemParam[140, 2] = 80;
		itemParam[141, 0] =170; itemParam[141, 1] = 80; itemParam[141, 2] = 80;
		itemParam[142, 0] =170; itemParam[142, 1] = 80; itemParam[142, 2] = 80;
		itemParam[143, 0] =150; itemParam[143, 1] = 60; itemParam[143, 2] =140;
		itemParam[144, 0] =150; itemParam[144, 1] = 60; itemParam[144, 2] =140;
		itemParam[145, 0] =120; itemParam[145, 1] =150; itemParam[145, 2] =180;
		itemParam[146, 0] =120; itemParam[146, 1] =150; itemParam[146, 2] =180;
		itemParam[147, 0] =130; itemParam[147, 1] =130; itemParam[147, 2] =130;
		itemParam[148, 0] =130; itemParam[148, 1] =130; itemParam[148, 2] =130;
		itemParam[149, 0] = 80; itemParam[149, 1] = 80; itemParam[149, 2] =180;
		itemParam[150, 0] = 80; itemParam[150, 1] = 80; itemParam[150, 2] =180;
		itemParam[151, 0] = 50; itemParam[151, 1] = 50; itemParam[151, 2] = 50;
		itemParam[152, 0] = 50; itemParam[152, 1] = 50; itemParam[152, 2] = 50;
		itemParam[153, 0] =250; itemParam[153, 1] =  0; itemParam[153, 2] =  0;
		itemParam[154, 0] = 40; itemParam[154, 1] = 40; itemParam[154, 2] = 40;
		itemParam[155, 0] =  0; itemParam[155, 1] =250; itemParam[155, 2] =  0;
		itemParam[156, 0] =  0; itemParam[156, 1] =100; itemParam[156, 2] =220;
		itemParam[157, 0] =140; itemParam[157, 1] = 50; itemParam[157, 2] = 80;
		itemParam[158, 0] =190; itemParam[158, 1] =  0; itemParam[158, 2] =  0;
		itemParam[159, 0] =  0; itemParam[159, 1] =210; itemParam[159, 2] =  0;
		itemParam[160, 0] =240; itemParam[160, 1] =240; itemParam[160, 2] =240;
		itemParam[161, 0] = 40; itemParam[161, 1] = 10; itemParam[161, 2] = 10;
		itemParam[162, 0] = 10; itemParam[162, 1] = 40; itemParam[162, 2] = 20;
		itemParam[163, 0] = 20; itemParam[163, 1] = 20; itemParam[163, 2] = 40;
		itemParam[164, 0] = 20; itemParam[164, 1] = 80; itemParam[164, 2] = 20;
		
		// Names appear in item-id order: id 53, the starter pants, is pants_l0, and ids 112 to
		// 115, the starter shoes, are shoes_l0 to shoes_l3.
		viewItemTexAry = new string[] {"shirts_l0", "shirts_l1", "shirts_l2"	 , "shirts_l3" , "shirts_l4" , "shirts_l5"	, "shirts_l6"	, "shirts_l7"	, "shirts_l8" , "shirts_l9"	, "shirts_l10"	, "shirts_l11"	,"shirts_l12"	,"shirts_l13"	,"shirts_l14"	,"shirts_l15"	,"shirts_l16"	,"shirts_l17"	,"shirts_l18" , "shirts_l19"	, "shirts_l20"	, "shirts_l21"	,"shirts_l22"	,"shirts_l23"	,"shirts_l24"	,"shirts_l25"	,"shirts_l26"	,"shirts_l27" ,"shirts_l28" , "shirts_l29"	, "shirts_l30"	, "shirts_l31"	,"shirts_l32"	,"shirts_l33"	,"shirts_l34"	,"shirts_l35"	,"shirts_l36"	,"shirts_l37" , "shirts_l38" , "shirts_l39"	, "shirts_l40"	, "shirts_l41"	,"shirts_l42"	,"shirts_l43"	,"shirts_l44"	,"shirts_l45"	,"shirts_l46"	,"shirts_l47"	,"shirts_l48"	,"shirts_l49"	,"shirts_l50"	, "shirts_l51"	, "shirts_l52"	, "pants_l0", "pants_l1" ,"pants_l2"	, "pants_l3"	, "pants_l4"	, "pants_l5"	, "pants_l6"	, "pants_l7"	,"pants_l8"	,"pants_l9" , "pants_l10"	, "pants_l11"	, "pants_l12"	, "pants_l13"	, "pants_l14"	, "pants_l15"	,"pants_l16"	,"pants_l17"	,"pants_l18" , "pants_l19"	, "pants_l20"	, "pants_l21"	, "pants_l22"	, "pants_l23"	, "pants_l24"	,"pants_l25"	,"pants_l26"	,"pants_l27"	,"pants_l28" , "pants_l29", "board_l0", "board_l1" , "board_l2", "board_l3"	,"board_l4"	,"board_l5"	, "board_l6"	, "board_l7"	, "board_l8"	, "board_l9"	,"board_l10" , "board_l11"	, "board_l12"	, "board_l13"	, "board_l14"	, "board_l15"	,"board_l16"	,"board_l17"	,"board_l18" , "board_l19"	, "board_l20"	, "board_l21"	, "board_l22"	, "board_l23"	,"cap_l0"	,"cap_l1", "cap_l2" , "cap_l3"	,"cap_l4"	, "shoes_l0", "shoes_l1"	, "shoes_l2"	, "shoes_l3", "pants_l30" , "shirts_l53", "board_l40",
		"shirts_l54", "shirts_l55" , "shirts_l56", "shirts_l57" , "shirts_l58" , "shirts_l59", "shirts_l60", "shirts_l61" , "shirts_l62" , "shirts_l63" , "pants_l31" , "pants_l32", "pants_l33" , "pants_l34", "pants_l35" , "pants_l36" , "pants_l37" , "pants_l38" , "board_l24" , "board_l25", "board_l26" , "board_l27" , "board_l28" , "board_l29" , "board_l30" , "board_l31" , "board_l32" , "board_l33" , "board_l34"	, "board_l35"	, "board_l36"	, "board_l37"	, "board_l38"	, "board_l39"	, "board_l41"	,"shoes_l4"	, "board_l42", "shirts_l64", "pants_l39", "pants_l40", "board_l43", "board_l44",  "shoes_l5"	, "shoes_l6"	, "shoes_l7", "shoes_l8"	};
		
	}
}
