// Stand-in for the appC Cloud client (leaderboards), with no network: what is posted to each board is kept
// for the run, and the ranking view writes those boards out.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class AppCCloud {
	public enum API { LeaderBoard, LeaderboardPage }
	public class LeaderBoard { }

	internal static readonly SortedDictionary<int, float> boards = new SortedDictionary<int, float>();
	public readonly GamersClient Gamers = new GamersClient();

	public AppCCloud On(API api) => this;
	public AppCCloud SetMK_iOS(string mediaKey) => this;
	public AppCCloud Start() => this;

	public class GamersClient {
		public void SetLeaderBoard(int id, float score) { boards[id] = score; }
		public void OpenGamersView() {
			Engine.Report("ranking " + string.Join(", ", boards.Select(b => b.Key + ": " + b.Value.ToString("0.##"))));
		}
	}
}
