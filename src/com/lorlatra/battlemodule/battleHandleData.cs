/*
 * Loads the rows of Data/cfg_init_threat once through a lazily created singleton. It picks a
 * random threat value from the first row whose bingzhong_Type matches the own type, using the
 * column for the enemy's type. Each StaticInitThreatVo stores six "min:max" strings, and its
 * properties split them on ':' and roll UnityEngine.Random.Range on every read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace com.lorlatra.battlemodule
{
		public class StaticInitThreatDataPool
		{
				public List<StaticInitThreatVo> initThreats = new List<StaticInitThreatVo> ();

				public static StaticInitThreatDataPool Instatnce {
						get {
								// First access builds the pool and parses the file through
								// FixTool.LoadData; later reads reuse the cached instance.
								if (_instatnce == null) {
										_instatnce = new StaticInitThreatDataPool ();
										_instatnce.AddData (FixTool.LoadData (ResourceDataPath));
								}
								return _instatnce;
						}
				}
/// <summary>
/// Static initializers run before Instatnce is first read, so the path is already set even though
/// it is declared below the property.
/// </summary>
private static string ResourceDataPath = "Data/cfg_init_threat";
private static StaticInitThreatDataPool _instatnce = null;

				void AddData (List<string[]> lineArray)
				{
						// Each row becomes one StaticInitThreatVo in file order. Duplicate types
						// are kept, but ReRandomThreat only uses the first match.
						for (int i = 0; i < lineArray.Count; i++) {
								var __threat = new StaticInitThreatVo (lineArray [i]);
								initThreats.Add (__threat);
						}
				}

				public int ReRandomThreat (BingZhongType selfBingZhongType, BingZhongType enemyBingZhongType)
				{
						// Both enum values pass through HotFixTool.RenewEnum: the own type selects
						// the row and the enemy type selects the column.
						var initThreats = CollectionHelper.WhereList (this.initThreats, (t, i) => t.bingzhong_Type == (int)HotFixTool.RenewEnum (selfBingZhongType));
						var theStaticInitThreatVo = initThreats.FirstOrDefault ();
						int ak = 0;
						switch (HotFixTool.RenewEnum (enemyBingZhongType)) {
						case BingZhongType.gedou:
								ak = theStaticInitThreatVo.random_gedouThreat;
								break;
						case BingZhongType.tuji:
								ak = theStaticInitThreatVo.random_tujiThreat;
								break;
						case BingZhongType.zhuangjia:
								ak = theStaticInitThreatVo.random_zhuangjiaThreat;
								break;
						case BingZhongType.zhiyuan:
								ak = theStaticInitThreatVo.random_zhiyuanThreat;
								break;
						case BingZhongType.sheji:
								ak = theStaticInitThreatVo.random_shejiThreat;
								break;
						case BingZhongType.juji:
								ak = theStaticInitThreatVo.random_jujiThreat;
								break;
						// An enemy type outside the six cases logs an error and returns 0.
						default:
								Debug.LogError ("enemyBingZhongType" + enemyBingZhongType);
								break;
						}
						// A fresh roll on every call; e.g. a column "10:20" yields 10 to 19.
						return ak;
				}
		}

		public class StaticInitThreatVo
		{
				/// <summary>
				/// Column order is the type, then gedou, tuji, zhuangjia, zhiyuan, sheji and juji;
				/// a null array leaves the type at 0 and every string null.
				/// </summary>
				public StaticInitThreatVo (string[] arr = null)
				{
						if (arr != null) {
								this.bingzhong_Type = int.Parse (arr [0]);
								this.gedou = arr [1];
								this.tuji = arr [2];
								this.zhuangjia = arr [3];
								this.zhiyuan = arr [4];
								this.sheji = arr [5];
								this.juji = arr [6];
						}
				}

				public int gedouMinThreat {
						get {
								// ":"[0] is the char ':'; e.g. "5:12" splits into "5" and "12",
								// giving min 5 and max 12, parsed again on each read.
								var ss = this.gedou.Split (":" [0]);
								return int.Parse (ss [0]);
						}

				}

				public int gedouMaxThreat {
						get {
								var ss = gedou.Split (":" [0]);
								return int.Parse (ss [1]);
						}

				}

				public int random_gedouThreat {
						get {
								// Int Random.Range excludes the max, so "5:12" rolls 5 to 11;
								// equal min and max return that value.
								return UnityEngine.Random.Range (gedouMinThreat, gedouMaxThreat);

						}
				}

				public int tujiMinThreat {
						get {
								var ss = tuji.Split (":" [0]);
								return int.Parse (ss [0]);
						}

				}

				public int tujiMaxThreat {
						get {
								var ss = tuji.Split (":" [0]);
								return int.Parse (ss [1]);
						}

				}

				public int random_tujiThreat {
						get {
								// Same split-and-roll pattern applied to the tuji column; the four
								// columns below repeat it.
								return UnityEngine.Random.Range (tujiMinThreat, tujiMaxThreat);

						}
				}

				public int zhuangjiaMinThreat {
						get {
								var ss = zhuangjia.Split (":" [0]);
								return int.Parse (ss [0]);
						}

				}

				public int zhuangjiaMaxThreat {
						get {
								var ss = zhuangjia.Split (":" [0]);
								return int.Parse (ss [1]);
						}

				}

				public int random_zhuangjiaThreat {
						get {
								return UnityEngine.Random.Range (zhuangjiaMinThreat, zhuangjiaMaxThreat);

						}
				}

				public int zhiyuanMinThreat {
						get {
								var ss = zhiyuan.Split (":" [0]);
								return int.Parse (ss [0]);
						}

				}

				public int zhiyuanMaxThreat {
						get {
								var ss = zhiyuan.Split (":" [0]);
								return int.Parse (ss [1]);
						}

				}

				public int random_zhiyuanThreat {
						get {
								return UnityEngine.Random.Range (zhiyuanMinThreat, zhiyuanMaxThreat);

						}
				}

				public int shejiMinThreat {
						get {
								var ss = sheji.Split (":" [0]);
								return int.Parse (ss [0]);
						}

				}

				public int shejiMaxThreat {
						get {
								var ss = sheji.Split (":" [0]);
								return int.Parse (ss [1]);
						}

				}

				public int random_shejiThreat {
						get {
								return UnityEngine.Random.Range (shejiMinThreat, shejiMaxThreat);

						}
				}

				public int jujiMinThreat {
						get {
								var ss = juji.Split (":" [0]);
								return int.Parse (ss [0]);
						}

				}

				public int jujiMaxThreat {
						get {
								var ss = juji.Split (":" [0]);
								return int.Parse (ss [1]);
						}

				}

				public int random_jujiThreat {
						get {
								return UnityEngine.Random.Range (jujiMinThreat, jujiMaxThreat);

						}
				}

				/// <summary>
				/// Raw column text; the min and max properties parse it every time they are read.
				/// </summary>
				public int bingzhong_Type;
				public string gedou;
				public string tuji;
				public string zhuangjia;
				public string zhiyuan;
				public string sheji;
				public string juji;

				public override string ToString ()
				{
						System.Text.StringBuilder _sb = new System.Text.StringBuilder ();

						// Lists every public instance field as "name : value" pairs with no
						// separator between them; properties are left out.
						System.Reflection.FieldInfo[] fieldinfos = this.GetType ().GetFields (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);

						foreach (System.Reflection.FieldInfo fieldinfo in fieldinfos) {
								_sb.Append (fieldinfo.Name + " : " + fieldinfo.GetValue (this));
						}

						return _sb.ToString ();
				}
		}
		

}
