/*
 * Builds uGUI widgets under the test host, runs them frame by frame with Host.Frame or Frames, and
 * asserts on the texts, meshes, materials and positions they produce. The constructor hooks
 * Application.logMessageReceived so that OnLog collects error messages into m_Errors, which some
 * tests check. Make creates RectTransform objects and records each root in m_Objects. Dispose
 * destroys those roots and resets the static state the tests change (NativeText.Values, dirty
 * words, debug flag, currency counts, sprite loader), so one test's settings do not reach the
 * next.
 */
using System;
using System.Collections.Generic;
using Sylania.Scripting;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;
using Xunit;
using static TestGame;

// Tests of the UI widgets and texts: localised texts, counting labels, particle clipping, tech-tree arrows, the battle
// head bar, link texts and the endless scroll lists.
public class UITests : IDisposable
{
	/// <summary>
	/// Only root objects are kept here; children are destroyed along with their root in Dispose.
	/// </summary>
	readonly List<GameObject> m_Objects = new List<GameObject>();
	/// <summary>
	/// xUnit creates a new instance for each test, so this list holds only the errors logged during
	/// the current test.
	/// </summary>
	readonly List<string> m_Errors = new List<string>();

	public UITests()
	{
		// The handler is static-event based, so it must be removed in Dispose; otherwise later
		// tests would keep adding to this instance's list.
		Application.logMessageReceived += OnLog;
	}

	public void Dispose()
	{
		Application.logMessageReceived -= OnLog;
		foreach (GameObject go in m_Objects)
			UnityEngine.Object.DestroyImmediate(go);
		// These are static, shared across tests; clearing them keeps words, texts and flags set by
		// one test out of the others.
		NativeText.Values = null;
		DirtyWordManager.Words.Clear();
		GameEntry.isDebug = false;
		GameEntry.Configuration.CurrencyCounts.Clear();
		LinkImageText.funLoadSprite = null;
	}

	void OnLog(string condition, string stackTrace, LogType type)
	{
		// Only LogType.Error is collected; warnings and LogType.Exception entries are ignored.
		if (type == LogType.Error)
			m_Errors.Add(condition);
	}

	GameObject Make(string name, Transform parent = null, Vector2? size = null)
	{
		var go = new GameObject(name, typeof(RectTransform));
		// worldPositionStays is false so the child keeps its local position and size rather than
		// being adjusted to its parent.
		if (parent != null)
			go.transform.SetParent(parent, false);
		else
			m_Objects.Add(go);
		if (size.HasValue)
			((RectTransform)go.transform).sizeDelta = size.Value;
		return go;
	}

	// ---- NativeText ----

	[Fact]
	public void NativeTextTakesItsTextsAndWordsFromCoreZip()
	{
		// The language table maps "reward" to a text with a placeholder, and the dirty-word list
		// has "DAMN" in capitals while the text has "damn", so the expected "****" shows matching
		// ignores case.
		using (new TestGame(Entry("Assets/Data/Config/language.csv", "id,text\nreward,#VALUE1# gave damn coins\n"), Entry("Assets/Data/Config/dirtywords.txt", "DAMN\n")))
		{
			// Called from Lua with no argument, the placeholder stays unfilled; the C# call with
			// "Anna" fills #VALUE1#.
			Assert.Equal("#VALUE1# gave **** coins", Lua("return NativeText.GetLangStr('reward')"));
			Assert.Equal("Anna gave **** coins", NativeText.GetLangStr("reward", "Anna"));
		}
	}

	[Theory]
	[InlineData(true, "#VALUE1# damn", "#VALUE1# damn")]  // debug: a missing "#" key comes back unfilled and unfiltered
	[InlineData(true, "VALUE1 damn", "VALUE1 ****")]      // a missing key without "#" is the text itself, filtered
	public void NativeTextUnknownKeys(bool debug, string key, string expected)
	{
		NativeText.Values = new Dictionary<string, string>();
		DirtyWordManager.Words.Add("damn");
		GameEntry.isDebug = debug;

		// The argument "3" is not substituted in either row: the "#" key comes back raw, and the
		// plain key is returned as text and only filtered.
		Assert.Equal(expected, NativeText.GetLangStr(key, "3"));
	}

	[Fact]
	public void NativeTextMultiLineReturnsAnyMissingKeyRawInDebug()
	{
		NativeText.Values = new Dictionary<string, string>();
		DirtyWordManager.Words.Add("damn");
		GameEntry.isDebug = true;

		// In debug the missing key is returned untouched; outside debug the same text is filtered
		// and its placeholder filled with "x".
		Assert.Equal("damn #VALUE1#", NativeText.GetLangStrMultiLine("damn #VALUE1#", "x"));
		GameEntry.isDebug = false;
		Assert.Equal("**** x", NativeText.GetLangStrMultiLine("damn #VALUE1#", "x"));
	}

	[Fact]
	public void NativeTextStartAssignsItsTextOrLogsWhenThereIsNone()
	{
		NativeText.Values = new Dictionary<string, string> { { "title", "Tavern" } };
		GameObject labelled = Make("label");
		Text text = labelled.AddComponent<Text>();
		NativeText native = labelled.AddComponent<NativeText>();
		native.nativeId = "title";
		native.needAssign = true;
		// This object has no Text component, so after Start the test expects an error starting
		// with "##NativeText" instead of an assignment.
		NativeText bare = Make("bare").AddComponent<NativeText>();
		bare.nativeId = "title";
		bare.needAssign = true;

		// One frame runs Start on both NativeText components.
		Host.Frame();

		Assert.Equal("Tavern", text.text);
		Assert.Contains(m_Errors, e => e.StartsWith("##NativeText"));
		native.SetText("Inn");
		Assert.Equal("Inn", text.text);
	}

	// ---- NumberEffect ----

	static List<int> Count(Text text, int frames)
	{
		// Records the shown number after each frame; int.Parse needs a bare number, which is why
		// MakeNumber empties prefix and suffix.
		var shown = new List<int>();
		for (int i = 0; i < frames; i++)
		{
			Host.Frame();
			shown.Add(int.Parse(text.text));
		}
		return shown;
	}

	NumberEffect MakeNumber(string name, string start, out Text text)
	{
		GameObject go = Make(name);
		text = go.AddComponent<Text>();
		text.text = start;
		NumberEffect effect = go.AddComponent<NumberEffect>();
		effect.prefix = "";
		effect.suffix = "";
		return effect;
	}

	[Theory]
	[InlineData(100, 200)]
	[InlineData(200, 100)]
	public void NumberEffectCountsFromOneValueToAnotherOverFrames(int from, int to)
	{
		NumberEffect effect = MakeNumber("gold", "0", out Text text);
		effect.makeFromTo(from, to);

		List<int> shown = Count(text, 40);

		// A value strictly between 120 and 180 shows the count passed through intermediate values
		// instead of jumping straight to the target.
		Assert.Contains(shown, n => n > 120 && n < 180);
		for (int i = 1; i < shown.Count; i++)
			Assert.True((shown[i] - shown[i - 1]) * (to - from) >= 0);
		Assert.Equal(to, shown[shown.Count - 1]);
	}

	[Fact]
	public void NumberEffectMakeStartsFromTheShownNumber()
	{
		NumberEffect effect = MakeNumber("gold", "$50%", out Text text);
		effect.prefix = "$";
		effect.suffix = "%";
		// The start is read from the shown text "$50%", with prefix and suffix stripped, and the
		// count runs to 80.
		effect.make(80, "");

		Frames(40);

		Assert.Equal("$80%", text.text);
	}

	[Theory]
	[InlineData("1", "<b>", 0, "<b>1,234,567")]  // full number with separators
	[InlineData("1", "<b>", 1, "<b>1234567")]
	[InlineData("0", "<b>", 0, "<b>1,234,567")]
	public void NumberEffectFormatsItsStartValue(string fullNumber, string prefix, int shortNumbers, string expected)
	{
		// GameEntry.Setting is global, so the finally block puts the flag back even when an
		// assertion fails.
		GameEntry.Setting.is_use_short_number = shortNumbers;
		try
		{
			NumberEffect effect = MakeNumber("gold", "0", out Text text);
			effect.is_full_number = fullNumber;
			effect.prefix = prefix;
			// With from equal to to, the text shows the formatted start value at once: separators
			// when the short-number setting is 0, plain digits when it is 1.
			effect.makeFromTo(1234567, 1234567);
			Assert.Equal(expected, text.text);
		}
		finally
		{
			GameEntry.Setting.is_use_short_number = 0;
		}
	}

	[Fact]
	public void ResetNumberEffectCountsToTheCurrencyNamedByTheObject()
	{
		// The object is named "3", so ResetNumberEffect is expected to take currency 3's count,
		// 500, as its target.
		GameEntry.Configuration.CurrencyCounts[3] = 500;
		NumberEffect effect = MakeNumber("3", "120", out Text text);
		// The effect is expected to count from the shown 120 to 500 even though its object starts
		// inactive.
		effect.gameObject.SetActive(false);

		NumberEffect.ResetNumberEffect(effect.gameObject);
		List<int> shown = Count(text, 40);

		Assert.Contains(shown, n => n > 120 && n < 500);
		Assert.Equal(500, shown[shown.Count - 1]);
	}

	// ---- ParticleMask ----

	[Fact]
	public void ParticleMaskClipsEachGraphicToTheMaskRect()
	{
		GameObject panel = Make("panel", null, new Vector2(400, 400));
		panel.AddComponent<Canvas>().sortingOrder = 10;
		GameObject effect = Make("effect", panel.transform);
		Image image = effect.AddComponent<Image>();
		Renderer particles = effect.AddComponent<Renderer>();
		particles.sortingOrder = 2;
		GameObject mask = Make("mask", null, new Vector2(40, 20));
		mask.transform.position = new Vector3(100, 50, 0);

		// The mask is 40 by 20 centred on (100, 50), so its clip rect runs from (80, 40) to (120,
		// 60).
		ParticleMask.SetClip((RectTransform)panel.transform, (RectTransform)mask.transform);

		Material material = image.material;
		// The image must get its own material instance; setting clip values on the shared default
		// canvas material would affect every other graphic.
		Assert.NotSame(Canvas.GetDefaultCanvasMaterial(), material);
		Assert.Equal(new Vector4(80, 40, 120, 60), material.GetVector("_ClipRect"));
		Assert.Equal(new[] { 100f, 50f, 40f, 20f },
			new[] { material.GetFloat("_ClipCx"), material.GetFloat("_ClipCy"), material.GetFloat("_ClipW"), material.GetFloat("_ClipH") });
		// The renderer's order 2 is raised by the canvas order 10, giving 12.
		Assert.Equal(12, particles.sortingOrder);
	}

	// ---- TreeNodeArrows ----

	class ArrowsProbe : TreeNodeArrows
	{
		public readonly List<UIVertex> vertices = new List<UIVertex>();
		public readonly List<UIVertex> triangles = new List<UIVertex>();

		/// <summary>
		/// Copies the finished mesh after the base class builds it, so tests can read vertices and
		/// the triangle stream.
		/// </summary>
		protected override void OnPopulateMesh(VertexHelper vh)
		{
			base.OnPopulateMesh(vh);
			vertices.Clear();
			for (int i = 0; i < vh.currentVertCount; i++)
			{
				UIVertex vertex = new UIVertex();
				vh.PopulateUIVertex(ref vertex, i);
				vertices.Add(vertex);
			}
			// The stream holds three vertices per triangle, so 6 entries mean two triangles.
			vh.GetUIVertexStream(triangles);
		}
	}

	[Fact]
	public void TreeNodeArrowsBuildTheirMeshFromTheNodes()
	{
		ArrowsProbe arrows = Make("arrows").AddComponent<ArrowsProbe>();
		arrows.color = Color.red;
		var vertexes = new Vector2[8];
		var uv = new Vector2[8];
		for (int i = 0; i < 8; i++)
		{
			// Vertex i sits at (i, i % 2), so vertex 3 is (3, 1) and its uv is 3/8.
			vertexes[i] = new Vector2(i, i % 2);
			uv[i] = new Vector2(i / 8f, 0);
		}
		Host.Frame();
		arrows.AddNodeData(vertexes, uv, new Vector2(10, 20), Color.green);
		// Adding node data alone does not rebuild the mesh; only Excute does, so the mesh is still
		// empty here.
		Host.Frame();
		Assert.Empty(arrows.vertices);

		arrows.Excute();
		Host.Frame();

		Assert.Equal(8, arrows.vertices.Count);
		// Vertex (3, 1) plus the node offset (10, 20) gives (13, 21).
		Assert.Equal(new Vector3(13, 21, 0), arrows.vertices[3].position);
		Assert.Equal(new Vector4(3 / 8f, 0, 0, 0), arrows.vertices[3].uv0);
		// The graphic's own colour, red, is expected rather than the node's green.
		Assert.Equal((Color32)Color.red, arrows.vertices[3].color);
		Assert.Equal(6, arrows.triangles.Count);
	}

	[Fact]
	public void TreeNodeArrowsLeaveAnEmptyMeshWhenANodeLacksUvs()
	{
		ArrowsProbe arrows = Make("arrows").AddComponent<ArrowsProbe>();
		// Eight vertices but only two uvs: the node is expected to be skipped, leaving no vertices
		// or triangles.
		arrows.AddNodeData(new Vector2[8], new Vector2[2], Vector2.zero, Color.white);

		arrows.Excute();
		Host.Frame();

		Assert.Empty(arrows.vertices);
		Assert.Empty(arrows.triangles);
	}

	[Theory]
	[InlineData(false, true)]
	[InlineData(true, false)]
	public void TreeNodeArrowsCullOnlyWithoutAValidRect(bool validRect, bool culled)
	{
		TreeNodeArrows arrows = Make("arrows").AddComponent<TreeNodeArrows>();

		// Culling is expected only when the rect is reported invalid.
		arrows.Cull(new Rect(0, 0, 10, 10), validRect);

		Assert.Equal(culled, arrows.canvasRenderer.cull);
	}

	// ---- UIHeadInfo ----

	[Fact]
	public void HeadInfoShowsHpAndCastsTheSkillThroughLua()
	{
		using (new TestGame())
		{
			GameObject go = Make("head");
			UIHeadInfo head = go.AddComponent<UIHeadInfo>();
			head.m_ActorID = 7;
			head.m_HPSlider = Make("hp", go.transform).AddComponent<Image>();
			TestGame.SetGlobal("head", head);

			// The Lua stub records the id passed to tryCastUltimateSkill, so CastSkill is expected
			// to hand over m_ActorID, 7.
			SLuaHelper.DoString(null, "battle_helper = { tryCastUltimateSkill = function(self, id) cast = id end }\n"
				+ "head:SetHPSliderValue(0.25)\nhead:CastSkill()");

			Assert.Equal(0.25f, head.m_HPSlider.fillAmount);
			Assert.Equal(7, Convert.ToInt32(SLuaHelper.DoString(null, "return cast")));
		}
	}

	[Fact]
	public void HeadInfoSetEnableSwitchesTheButtonAndTheImage()
	{
		GameObject go = Make("head");
		UIHeadInfo head = go.AddComponent<UIHeadInfo>();
		head.m_SkillButton = Make("skill", go.transform).AddComponent<Button>();
		head.m_Image = Make("icon", go.transform).AddComponent<Image>();

		head.SetEnable(false);
		Assert.False(head.m_SkillButton.interactable);
		Assert.False(head.m_Image.gameObject.activeSelf);

		// With both references cleared, SetEnable and SetHPSliderValue must still run without
		// throwing.
		head.m_SkillButton = null;
		head.m_Image = null;
		head.SetEnable(false);
		head.SetHPSliderValue(0.5f);
	}

	// ---- LinkImageText ----

	LinkImageText MakeLinkText(string text)
	{
		// A canvas over the screen: its bottom-left corner is at screen (0, 0).
		GameObject canvas = Make("canvas", null, new Vector2(800, 600));
		canvas.AddComponent<Canvas>();
		canvas.transform.position = new Vector3(400, 300, 0);
		// The 200 by 60 text is centred at (400, 300), so it covers x 300 to 500 and y 270 to 330.
		LinkImageText link = Make("link", canvas.transform, new Vector2(200, 60)).AddComponent<LinkImageText>();
		link.fontSize = 20;
		link.text = text;
		Host.Frame();
		return link;
	}

	static void Click(LinkImageText link, float x, float y)
	{
		link.OnPointerClick(new PointerEventData(null) { position = new Vector2(x, y) });
	}

	[Fact]
	public void LinkTextReportsTheClickedLink()
	{
		// Characters are 10 wide and 20 high from the text's top-left corner (300, 330): "sword" covers x 340..390.
		LinkImageText link = MakeLinkText("see <a href=item_7>sword</a> or <a href=item_8>shield</a>");
		var reported = new List<string>();
		// The onHrefClick listener is added first, so each link's plain name is expected before
		// its "lua:" entry.
		link.onHrefClick.AddListener(reported.Add);
		link.SetClickEvent(name => reported.Add("lua:" + name));

		// 365 falls inside "sword" (340 to 390); 310 hits "see" and reports nothing; 455 falls
		// inside "shield", which starts at 430 after " or ".
		Click(link, 365, 320);
		Click(link, 310, 320);
		Click(link, 455, 320);

		Assert.Equal(new[] { "item_7", "lua:item_7", "item_8", "lua:item_8" }, reported);
	}

	[Fact]
	public void LinkTextFindsALinkOnEachLineItCovers()
	{
		// 20 characters fit a line: the link starts on the first line and ends on the second.
		LinkImageText link = MakeLinkText("0123456789012345<a href=long>abcdefgh</a>");
		var reported = new List<string>();
		link.onHrefClick.AddListener(reported.Add);

		// Sixteen digits fill x 300 to 460, so "abcd" ends the first line at 460 to 500 and "efgh"
		// starts the second at 300 to 340. 475 and 315 hit the link; 395 lies past its end.
		Click(link, 475, 320);
		Click(link, 315, 300);
		Click(link, 395, 300);

		Assert.Equal(new[] { "long", "long" }, reported);
	}

	[Fact]
	public void LinkTextShowsTheLoadedSpriteOfEachQuad()
	{
		var sprite = new Sprite();
		var asked = new List<string>();
		LinkImageText.funLoadSprite = name => { asked.Add(name); return sprite; };

		LinkImageText link = MakeLinkText("ab<quad name=coin size=20 />");

		// The quad is drawn by a child Image whose sprite comes from funLoadSprite with the quad's
		// name.
		Image image = link.GetComponentInChildren<Image>();
		Assert.Contains("coin", asked);
		Assert.Same(sprite, image.sprite);
		Assert.Equal(new Vector3(-80, 10, 0), image.transform.localPosition);
		// New text without a quad is expected to disable the image instead of leaving the old
		// sprite shown.
		link.text = "none";
		Assert.False(image.enabled);
	}

	// ---- InfiniteScrollSnap ----

	InfiniteScrollSnap MakeSnap(out RectTransform content, out RectTransform[] items)
	{
		GameObject view = Make("snap", null, new Vector2(100, 100));
		ScrollRect scroll = view.AddComponent<ScrollRect>();
		content = (RectTransform)Make("content", view.transform, new Vector2(300, 100)).transform;
		content.anchorMin = content.anchorMax = content.pivot = new Vector2(0, 0.5f);
		// The view is 100 wide and the content 300, so snapping in steps of 100 puts page 0 at -50
		// before any paging.
		content.anchoredPosition = new Vector2(-50, 0);
		items = new RectTransform[3];
		for (int i = 0; i < 3; i++)
			items[i] = (RectTransform)Make("item" + i, content, new Vector2(80, 80)).transform;
		scroll.content = content;
		InfiniteScrollSnap snap = view.AddComponent<InfiniteScrollSnap>();
		return snap;
	}

	/// <summary>
	/// 120 frames, long enough here for every snap movement to finish before positions are checked.
	/// </summary>
	static void Settle()
	{
		Frames(120);
	}

	[Fact]
	public void InfiniteScrollSnapsToTheNearestItemAfterADrag()
	{
		InfiniteScrollSnap snap = MakeSnap(out RectTransform content, out RectTransform[] items);
		Host.Frame();
		// After one frame each item is widened from 80 to the view width, 100.
		Assert.Equal(100f, items[0].sizeDelta.x);

		snap.OnBeginDrag(null);
		content.anchoredPosition = new Vector2(-130, 0);
		snap.OnEndDrag(null);
		Settle();

		// -130 is nearer to -100 than to -200, so the drag settles on -100.
		Assert.Equal(new Vector2(-100, 0), content.anchoredPosition);
		Assert.Equal(new Vector2(100, 0), items[1].anchoredPosition);
	}

	[Fact]
	public void InfiniteScrollWrapsRoundBothWays()
	{
		InfiniteScrollSnap snap = MakeSnap(out RectTransform content, out RectTransform[] items);
		Host.Frame();
		snap.ResetPage();

		// Going back from page 0 wraps to page 2, which is moved before the first item, to -100.
		snap.PreviousScreen();
		Settle();
		Assert.Equal(2, snap.CurrentPage());
		Assert.Equal(new Vector2(-100, 0), items[2].anchoredPosition);

		// Three steps forward go 2, 0, 1, 2; the items are moved along as they wrap, so item 2
		// ends at 200 and item 0 past it at 300.
		snap.NextScreen();
		Settle();
		snap.NextScreen();
		Settle();
		snap.NextScreen();
		Settle();
		Assert.Equal(2, snap.CurrentPage());
		Assert.Equal(new Vector2(200, 0), items[2].anchoredPosition);
		Assert.Equal(new Vector2(300, 0), items[0].anchoredPosition);
	}

	[Fact]
	public void InfiniteScrollButtonsPageAndAreIgnoredDuringTheirCooldown()
	{
		InfiniteScrollSnap snap = MakeSnap(out RectTransform content, out RectTransform[] items);
		snap.nextButton = Make("next").AddComponent<Button>();
		Host.Frame();
		snap.ResetPage();

		// Clicking the next button starts the click cooldown; the direct NextScreen call still
		// pages, and the cooldown is cleared once the scroll settles.
		snap.nextButton.OnPointerClick(null);
		Assert.True(snap.GetClickCD());
		snap.NextScreen();
		Settle();
		Assert.Equal(1, snap.CurrentPage());
		Assert.False(snap.GetClickCD());

		// While the cooldown is set, PreviousScreen is expected to leave the page at 1.
		snap.SetClickCD(true);
		snap.PreviousScreen();
		Settle();
		Assert.Equal(1, snap.CurrentPage());

		// With false the page change is expected to move the content at once, with no frames in
		// between.
		snap.ChangePage(0, false);
		Assert.Equal(new Vector2(0, 0), content.anchoredPosition);
	}

	// ---- InfiniteScrollExt ----

	[Fact]
	public void InfiniteScrollExtRefillsItemsThatScrollOutOfView()
	{
		GameObject view = Make("list", null, new Vector2(100, 60));
		ScrollRect scroll = view.AddComponent<ScrollRect>();
		scroll.horizontal = false;
		RectTransform content = (RectTransform)Make("content", view.transform, new Vector2(100, 0)).transform;
		content.anchorMin = content.anchorMax = content.pivot = new Vector2(0.5f, 1);
		var items = new RectTransform[5];
		for (int i = 0; i < 5; i++)
			items[i] = (RectTransform)Make("item" + i, content, new Vector2(100, 20)).transform;
		scroll.content = content;
		InfiniteScrollExt list = view.AddComponent<InfiniteScrollExt>();
		list.InitByUser = true;
		// The view is 60 high and items 20, so a threshold of 20 keeps five items' worth of rows
		// filled.
		list._treshold = 20;
		var shown = new Dictionary<Transform, int>();
		list.Init(100, (item, index) => shown[item] = index);
		Func<int[]> indexes = () => Array.ConvertAll(items, item => shown[item]);
		Host.Frame();
		Assert.Equal(new[] { 0, 1, 2, 3, 4 }, indexes());
		// 100 items of 20 each make 2000.
		Assert.Equal(2000f, content.sizeDelta.y);

		// 300 down: the items show 280..380, indexes 14 to 18, each moved to the free place it can take.
		content.anchoredPosition = new Vector2(0, 300);
		Host.Frame();
		// Each item keeps indexes that agree with its own position modulo 5: item 0 takes 15, item
		// 4 takes 14, and item 0 at index 15 sits at 15 * 20 = 300.
		Assert.Equal(new[] { 15, 16, 17, 18, 14 }, indexes());
		Assert.Equal(new Vector2(0, -300), items[0].anchoredPosition);

		// Near the end the range is capped at the last index, 99, giving 95 to 99.
		content.anchoredPosition = new Vector2(0, 1990);
		Host.Frame();
		Assert.Equal(new[] { 95, 96, 97, 98, 99 }, indexes());
		content.anchoredPosition = Vector2.zero;
		Host.Frame();
		Assert.Equal(new[] { 0, 1, 2, 3, 4 }, indexes());
	}

	[Fact]
	public void InfiniteScrollExtStartsByItselfWithItsChildren()
	{
		GameObject view = Make("list", null, new Vector2(100, 60));
		ScrollRect scroll = view.AddComponent<ScrollRect>();
		scroll.horizontal = false;
		scroll.content = (RectTransform)Make("content", view.transform, new Vector2(100, 0)).transform;
		Make("item", scroll.content, new Vector2(100, 20));
		Make("item", scroll.content, new Vector2(100, 20));
		// Without InitByUser the list is expected to start on its own, sizing the content from its
		// two 20-high children to 40.
		view.AddComponent<InfiniteScrollExt>();

		Host.Frame();

		Assert.Equal(40f, scroll.content.sizeDelta.y);
	}

	// ---- Other widgets ----

	[Fact]
	public void UnderLineTextRunsItsCallbackWhenClicked()
	{
		GameObject go = Make("link");
		Text text = go.AddComponent<Text>();
		text.color = Color.blue;
		UnderLineText underLine = go.AddComponent<UnderLineText>();
		int clicks = 0;

		underLine.SetText("Terms", () => clicks++);
		// A second CreateLink must not add a second underline; only one Image is expected, and one
		// click counts once.
		underLine.CreateLink();
		underLine.CreateLink();
		go.GetComponent<Button>().OnPointerClick(null);

		Assert.Equal("Terms", text.text);
		Assert.Equal(1, clicks);
		Image line = go.GetComponentInChildren<Image>();
		// The underline takes the text's colour.
		Assert.Equal(Color.blue, line.color);
		Assert.Single(go.GetComponentsInChildren<Image>());
	}

	[Fact]
	public void ImageTextTurnsEmojiKeysIntoQuads()
	{
		ImageText text = Make("chat").AddComponent<ImageText>();
		text.fontSize = 24;
		// Each line of the emoji asset is a key; "[smile]" must be matched whole, not read as
		// "[s]" followed by more text.
		text.emojiContent = new TextAsset("[s]\n[smile]\n");

		text.SetImageText("hi [smile][s]!");

		Assert.Equal("hi <quad name=[smile] size=24 width=1 /><quad name=[s] size=24 width=1 />!", text.text);
	}

	[Fact]
	public void TavernEventsReachTheLatestSoundCallbackAndTheTriggerCallback()
	{
		TavernEventReceiver receiver = Make("tavern").AddComponent<TavernEventReceiver>();
		var played = new List<int>();

		// Sound played before any callback is set reaches nobody; the second SetSoundCallback
		// replaces the first, so -2 is not expected.
		receiver.PlaySound(1);
		receiver.SetSoundCallback(key => played.Add(-key));
		receiver.SetSoundCallback(played.Add);
		receiver.SetTriggerCallback(msg => played.Add(msg * 10));
		receiver.PlaySound(2);
		// The trigger callback gets 3 and records 30.
		receiver.showMsg(3);

		Assert.Equal(new[] { 2, 30 }, played);
	}

	[Fact]
	public void TransportSliderSetsItsMaxAndHandsChangesToLua()
	{
		using (new TestGame())
		{
			SetGlobal("go", Make("slider").AddComponent<Slider>().gameObject);
			// The Lua function receives the slider value 4 and it comes back as the number 4.0.
			Assert.Equal(4.0, Lua("local h = go:AddComponent('TranportSliderHelper') h:SetMaxValue(5) h:SetSliderChangeCallback(function(v) got = v end) go:SetSliderValue(4) return got"));
		}
	}

	[Fact]
	public void SetActiveExStopsTheParticlesOfTheObjectItHides()
	{
		ParticleSystem particles = Make("effect").AddComponent<ParticleSystem>();
		particles.Play();
		// Hiding with the last argument true is expected to stop the object's particles too.
		Sylania.TransformExtensions.SetActiveEx(particles.gameObject, false, true);
		Assert.False(particles.isPlaying);
	}

	[Fact]
	public void WidgetWrappersReachTheirClassesFromLua()
	{
		using (new TestGame())
		{
			InfiniteScrollSnap snap = MakeSnap(out RectTransform content, out RectTransform[] items);
			LimitGiftHelp gift = Make("gift").AddComponent<LimitGiftHelp>();
			Host.Frame();
			TestGame.SetGlobal("snap", snap);
			TestGame.SetGlobal("gift", gift);

			// PostEvent creates a "SoundEngine" object that Make did not record, so the test
			// destroys it itself.
			object result = SLuaHelper.DoString(null, "SoundEngine.PostEvent('ui_open')\n"
				+ "gift:SetTargetPosition({x = 1, y = 2, z = 3})\n"
				+ "snap:ChangePage(2, false)\n"
				+ "return TweenAction.ALPHA .. NativeText.GetLangStr('ok') .. snap:CurrentPage() .. tostring(UnityEngine.UI.Empty4Raycast ~= nil)");

			Assert.Equal("21ok2true", result);
			Assert.Equal(new Vector3(1, 2, 3), gift.transform.position);
			GameObject emitter = GameObject.Find("SoundEngine");
			Assert.NotNull(emitter);
			UnityEngine.Object.DestroyImmediate(emitter);
			// None of the Lua calls may log an error.
			Assert.Empty(m_Errors);
		}
	}
}
