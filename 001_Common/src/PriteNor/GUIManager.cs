/*
 * Builds and runs one persistent UI root, made of a camera, an event system with a touch module, a
 * bottom and a top canvas, and a hidden background mask. Full-screen panels are loaded by prefab
 * name from asset bundles, cached as prefabs, instantiated and kept on a stack whose top is the
 * visible panel. Child UIs hang under the current top panel and are destroyed with it. Each
 * stacked panel gets a sort order ten above the one before, and UIs that implement ISequenceUI are
 * queued so that one shows at a time. Scene loads empty the prefab cache, and Update drives a
 * touch-following click effect and the Android back-key exit.
 */
namespace PriteNor
{
    using System;
    using System.Collections.Generic;
    using System.Collections;
    using UnityEngine;
    using UnityEngine.Events;
    using UnityEngine.UI;
    using UnityEngine.EventSystems;

    public class GUIManager : MonoBehaviour
    {
        /// <summary>
        /// Next sorting order handed to a NORMAL panel. SetCanvasSortOrder raises it by
        /// superpositionSortOrder after each use, and only a non-push NORMAL load sets it back to
        /// zero.
        /// </summary>
        private int sortOrder = 0;
		public const string PrefabPrefix = "GUI/";
		/// <summary>
		/// Full-screen image under rootCanvas, created inactive by InitBackgroundMask; it exists
		/// only when the manager was built through Instance.
		/// </summary>
		private GameObject backgroundMask;
		private static GUIManager instance;
		private GameObject photoReciver;

		private string lastLoadingUIName;

		/// <summary>
		/// Builds the whole UI root lazily on first access and marks it DontDestroyOnLoad. Awake
		/// runs inside AddComponent, before the camera and canvases exist, so it must not touch
		/// them. The canvases are created before InitBackgroundMask because the mask is parented
		/// under rootCanvas.
		/// </summary>
		public static GUIManager Instance
		{
			get
			{
				if(instance == null)
				{
					var root = new GameObject ("_GUIManager");
					root.layer = LayerMask.NameToLayer ("UI");
					instance = root.AddComponent<GUIManager> ();

					var camera = root.AddComponent<Camera> ();
					camera.clearFlags = CameraClearFlags.Depth;
					camera.depth = 1;
					// tan(30°) × 100 gives an orthographic half-height of about 57.7 units.
					camera.orthographicSize = Mathf.Tan (30f * Mathf.Deg2Rad) * 100f;
					camera.orthographic = true;
					// The camera renders only the UI layer. With Depth clearing at depth 1, it
					// draws over cameras of lower depth.
					camera.cullingMask = 1 << LayerMask.NameToLayer ("UI");
					// An existing EventSystem is kept across scenes and switched from the
					// standalone input module to the touch module. Otherwise a new EventSystem
					// with a touch module is added to the root.
					if (EventSystem.current != null) {
						UnityEngine.Object.DontDestroyOnLoad (EventSystem.current.gameObject);
						var inputModule = EventSystem.current.gameObject.GetComponent<StandaloneInputModule> ();
						if (inputModule != null) {
							UnityEngine.Object.Destroy (inputModule);
						}
						EventSystem.current.gameObject.GetOrAdd<TouchInputModule> ();
					} else {
						root.AddComponent<EventSystem> ();
						root.AddComponent<TouchInputModule> ();
					}
					DontDestroyOnLoad(root);
					// RootCanvas (sorting order -100) is the fallback parent for attached children
					// and holds the mask. TopCanvas (10000) hosts canvas-less panels and top UIs.
					instance.rootCanvas = CreateCanvas ("RootCanvas", -100, camera, root.transform);
					instance.topCanvas = CreateCanvas ("TopCanvas", 10000, camera, root.transform);
					instance.InitBackgroundMask();
				}
				return instance;
			}
		}

		/// <summary>
		/// Creates a canvas object on the UI layer under parent, scaled with screen size against a
		/// 750×1334 reference resolution. The GraphicRaycaster lets it receive pointer events.
		/// </summary>
		public static Canvas CreateCanvas(string name, int sortOrder, Camera worldCamera, Transform parent, RenderMode renderMode = RenderMode.ScreenSpaceCamera)
		{
			var obj = new GameObject(name);
			obj.layer = LayerMask.NameToLayer("UI");
			obj.AddComponent<RectTransform>();
			obj.transform.SetParent(parent, false);
            var canvas = obj.AddComponent<Canvas>();
            canvas.sortingOrder = sortOrder;
            canvas.worldCamera = worldCamera;
            canvas.renderMode = renderMode;
					
			var scaler = obj.AddComponent<CanvasScaler>();
			scaler.screenMatchMode = CanvasScaler.ScreenMatchMode.MatchWidthOrHeight;
			scaler.referenceResolution = new Vector2(750f, 1334f);
			scaler.uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
			obj.AddComponent<GraphicRaycaster>();

            return canvas;
		}

        /// <summary>
        /// The camera that Instance added to this object, fetched again on each access.
        /// </summary>
        public Camera UICamera
        {
            get { return GetComponent<Camera>(); }
        }

		public Canvas topCanvas { get; private set; }

        public Canvas rootCanvas { get; set; }

        /// <summary>
        /// Builds the inactive mask at local z 5000. It is stretched to fill rootCanvas by zero
        /// offsets on 0–1 anchors and shows the backgroundMask sprite from Resources.
        /// </summary>
        private void InitBackgroundMask()
        {
            var obj = new GameObject("_BackgroundMask");
            obj.SetActive(false);
			var rt = obj.AddComponent<RectTransform>();
			rt.SetParent(rootCanvas.transform, false);
			rt.localPosition = new Vector3 (0f, 0f, 5000f);
            backgroundMask = obj;
			rt.anchorMax = Vector2.one;
			rt.anchorMin = Vector2.zero;
			rt.offsetMax = Vector2.zero;
			rt.offsetMin = Vector2.zero;

			Image image = obj.AddComponent<Image> ();
			image.sprite = Resources.Load<Sprite> ("sprites/backgroundMask");
        }

        /// <summary>
        /// Subscribes to the StreamingSceneManager scene events and makes sure a HeadPhotoReciver
        /// exists on the Main Camera object.
        /// </summary>
        private void Awake()
        {
            StreamingSceneManager.SceneLoading += OnSceneLoading;
            StreamingSceneManager.SceneLoaded += OnSceneLoaded;
            RegisterPhotoReciver();
        }

        private void OnSceneLoaded()
        {
            RegisterPhotoReciver();
        }

        /// <summary>
        /// Finds the object named Main Camera, or creates an empty one with that name, and adds
        /// HeadPhotoReciver if it is missing. OnSceneLoaded runs it again so that the new scene's
        /// Main Camera also gets one.
        /// </summary>
        private void RegisterPhotoReciver()
        {
            photoReciver = GameObject.Find("Main Camera");
            if (photoReciver == null)
            {
                photoReciver = new GameObject("Main Camera");
            }
            photoReciver.GetOrAdd<HeadPhotoReciver>();
        }

        private void OnSceneLoading()
        {
			//进入新场景，所有资源都会销毁，UI也要兼容处理
			foreach (var p in uiPrefabCache) {
				// allowDestroyingAssets is true because the cached values are prefab assets, not
				// instances. After clearing, every UI is fetched from its bundle again.
				DestroyImmediate (p.Value, true);
			}
			uiPrefabCache.Clear ();
        }

		/// <summary>
		/// Instantiates a prefab and drops the (Clone) suffix so that object names equal prefab
		/// names, which childUICache and RemoveChildUI key on. A prefab with its own Canvas goes
		/// under the manager root and is drawn by the UI camera in camera space. Any other prefab
		/// goes under topCanvas with unit scale.
		/// </summary>
		private GameObject CreateUIFromPrefab(GameObject prefab)
		{
			var obj = Instantiate<GameObject>(prefab);
			if (obj)
			{
				obj.name = obj.name.Replace("(Clone)", string.Empty);
				var canvas = obj.GetComponent<Canvas>();
				if (canvas)
				{
					obj.transform.SetParent(transform, false);
					canvas.worldCamera = UICamera;
					canvas.renderMode = RenderMode.ScreenSpaceCamera;
                    canvas.scaleFactor -= 0.00001f;//处理模型顺序异常问题
				}
                else
                {
                    obj.transform.SetParent(topCanvas.transform, false);
                    obj.transform.localScale = Vector3.one;
                }
			}
			return obj;
		}

		/// <summary>
		/// Deactivates the object, waits one frame, then reactivates it, so that its OnDisable and
		/// OnEnable run again.
		/// </summary>
		IEnumerator ShowUIDelay(GameObject canvas)
		{
			canvas.SetActive (false);
			yield return null;
			canvas.SetActive (true);
		}

        /// <summary>
        /// On a cache hit, instantiates the prefab and adds a new T to the instance. On a miss it
        /// returns null, which sends callers to the bundle path.
        /// </summary>
        private T TryLoadUIFromCache<T>(string name) where T : MonoBehaviour
        {
            GameObject prefab = null;
            if(uiPrefabCache.TryGetValue(name, out prefab))
            {
                var instance = CreateUIFromPrefab(prefab);
                return instance.AddComponent<T>();
            }
            return null;
        }

		/// <summary>
		/// Loaded prefab assets keyed by prefab name. LoadUIAsync fills it, and a scene load
		/// empties it.
		/// </summary>
		Dictionary<string, GameObject> uiPrefabCache = new Dictionary<string, GameObject>();
		/// <summary>
		/// Child UIs grouped first by the name of the panel they hang under, then by their own
		/// name. CleanAllChildUI destroys a group when its panel is popped.
		/// </summary>
		private Dictionary<string, Dictionary<string,GameObject>> childUICache = new Dictionary<string, Dictionary<string, GameObject>>();

        public void AttachChildUI(Transform childUi)
        {
			// Uses the visible top panel, or rootCanvas when the stack is empty.
			var go = (uiStack.Count > 0 ? uiStack.Peek() : null) ?? rootCanvas.gameObject;
            childUi.SetParent(go.transform, false);
        }

        public void AttachToRootChildUI(Transform childUi)
        {
            childUi.SetParent(rootCanvas.transform, false);
        }

        #region 弹窗等序列ui
        /// <summary>
        /// Step between the sort orders of consecutive NORMAL panels.
        /// </summary>
        private int superpositionSortOrder = 10;

        /// <summary>
        /// Sequence UIs in load order; the head is the one showing.
        /// </summary>
        private Queue<ISequenceUI> sequenceUiQueue = new Queue<ISequenceUI>();

        /// <summary>
        /// With popOne false, every stacked panel is destroyed for a replacing load. With popOne
        /// true, the top panel is only hidden, so it stays on the stack and PopUI() can show it
        /// again.
        /// </summary>
        private void PopUI(bool popOne)
        {
            if (!popOne)
            {
                while (uiStack.Count > 0)
                {
                    PopAndDestroyUI();
                }
            }
            else if(uiStack.Count>0)
            {
                uiStack.Peek().SetActive(false);
            }
        }

        /// <summary>
        /// Destroys every panel except the bottom one and reactivates it; with an empty stack
        /// nothing happens.
        /// </summary>
        public void ShowRootUI()
        {
            while (uiStack.Count > 1)
            {
                PopAndDestroyUI();
            }
            if (uiStack.Count > 0 && uiStack.Peek())
                uiStack.Peek().SetActive(true);
        }

        public void CloseAllUI()
        {
            while (uiStack.Count > 0)
            {
                PopAndDestroyUI();
            }
        }

        /// <summary>
        /// Detaches the panel at once because Destroy only takes effect at the end of the frame.
        /// For the same reason its name can still be read afterwards, and that name is the key for
        /// its child UIs.
        /// </summary>
        private void PopAndDestroyUI()
        {
            if (uiStack.Count > 0)
            {
                GameObject go = uiStack.Pop();
                go.transform.SetParent(null, false);
                UnityEngine.Object.Destroy(go);
                CleanAllChildUI(go.transform.name);
            }
        }

        /// <summary>
        /// Shows a panel by prefab name, from the prefab cache when possible and otherwise after a
        /// bundle load, then passes the new component to the callback. A NORMAL panel either
        /// replaces the whole stack (push false) or hides the current top and goes over it (push
        /// true); a TOP panel is not stacked. Example: load A, push B, push C gives sort orders 0,
        /// 10 and 20, with A and B hidden. The loading indicator stays up until the panel is ready
        /// or the bundle fails.
        /// </summary>
        public void LoadUI<T>(string prefabName, System.Action<T> loadFinishCallback = null, bool push = false) where T : UIBase
        {
            LoadingIndicator.Show();
			T uiObj = TryLoadUIFromCache<T>(prefabName);
			if (uiObj !=null)
			{
				switch (uiObj.GetUIType)
				{ 
				    case UIType.NORMAl: 
						if (!push) {
							sortOrder = 0;
						}
						PopUI(push);
                        uiStack.Push(uiObj.gameObject);
				        break;
				    case UIType.TOP:
				        break;
				    default: 
				        break;
				}

                // The sort order is assigned after the stack change, so a replacing load starts
                // again from zero.
                SetCanvasSortOrder(uiObj);
                TryAddToSequence(uiObj);

                if (loadFinishCallback != null)
                {
                    loadFinishCallback(uiObj);
                }
				LoadingIndicator.Hide ();
				return;
			}

            lastLoadingUIName = prefabName;

            // This callback repeats the cache path for a freshly loaded prefab; a null prefab
            // means the bundle failed to load.
            LoadingUI(prefabName, (GameObject go) =>
            {
                if (go)
                {
    				var obj = CreateUIFromPrefab(go);
    				if (obj)
    				{
    					var uiObj2 = obj.AddComponent<T>();

    					switch (uiObj2.GetUIType)
    					{ 
    					    case UIType.NORMAl: 
    							if (!push) {
    								sortOrder = 0;
    							}
    							PopUI(push);
                                uiStack.Push(obj.gameObject);
    					        break;
    					    case UIType.TOP:
    					        break;
    					    default: 
    					        break;
    					}

    					SetCanvasSortOrder(uiObj2);
                        TryAddToSequence(uiObj2);

                        if (loadFinishCallback != null)
                        {
                            loadFinishCallback(uiObj2);
                        }
						LoadingIndicator.Hide ();
    				}
                }
                else
                {
                    LoadingIndicator.Hide ();
                }
            });           
        }

        /// <summary>
        /// A NORMAL panel takes the running sortOrder, which then grows by 10 for the next panel. A
        /// TOP panel takes topCanvas's order, 10000. Other types are left unchanged.
        /// </summary>
        private void SetCanvasSortOrder(UIBase uiBase)
        {
            if (uiBase.GetUIType == UIType.NORMAl)
            {
                uiBase.SortOrder = sortOrder;
                sortOrder += superpositionSortOrder;
            }
            else if (uiBase.GetUIType == UIType.TOP)
            {
                uiBase.SortOrder = topCanvas.sortingOrder;
            }
        }

        /// <summary>
        /// Only ISequenceUI scripts are queued. A new one is hidden if another is already queued,
        /// so only the head shows. The hide happens before the Closed subscription because
        /// SequenceUIBase raises Closed on disable, which would otherwise dequeue the head.
        /// </summary>
        private void TryAddToSequence<T>(T script) where T : UIBase
        {
            var sequenceUi = script as ISequenceUI;
            if (sequenceUi != null)
            {
                if (sequenceUiQueue.Count > 0)
                {
                    script.gameObject.SetActive(false);
                }
                sequenceUi.Closed += ShowNextSequenceUI;
                sequenceUiQueue.Enqueue(sequenceUi);
            }
        }

        /// <summary>
        /// Handles Closed by treating the head of the queue as the UI that closed, dropping it and
        /// showing the new head. Example: A, B and C are queued with A visible; when A closes, A is
        /// dequeued and B is activated.
        /// </summary>
        private void ShowNextSequenceUI()
        {
            sequenceUiQueue.Dequeue();
            if (sequenceUiQueue.Count > 0)
            {
                sequenceUiQueue.Peek().ShowSequenceUI();
            }
        }
        #endregion

        public void PushUI<T>(string prefabName, System.Action<T> loadFinishCallback) where T:UIBase
		{
            LoadUI<T>(prefabName,loadFinishCallback,true);
		}

		/// <summary>
		/// Destroys the top panel and reactivates the one below it; this method never pops the
		/// bottom panel. sortOrder is left as it was.
		/// </summary>
		public void PopUI()
		{
			if (uiStack.Count > 1) {
				PopAndDestroyUI ();
				uiStack.Peek ().SetActive (true);
			}
		}

		/// <summary>
		/// Reactivates an existing T among the top panel's direct children, hidden ones included,
		/// or loads it if none is found. The callback runs in both cases.
		/// </summary>
		public void ShowChildUI<T>(string prefabName,System.Action<T> loadFinishCallback = null) where T:UIBase
		{
			var ui = GetChildUI<T> ();
			if (ui != null) {
				ui.gameObject.SetActive (true);
				if (loadFinishCallback != null) {
					loadFinishCallback (ui);
				}
			} else {
				LoadChildUI<T> (prefabName, loadFinishCallback);
			}
		}

		/// <summary>
		/// Loads a UI as a child instead of a stacked panel, without the loading indicator. A
		/// NORMAL child goes under the top panel, or under this manager when the stack is empty,
		/// and is registered under that parent's name so that it is destroyed with the parent. A
		/// TOP child goes through AddTopUI. Neither kind is pushed or queued.
		/// </summary>
		public void LoadChildUI<T>(string prefabName,System.Action<T> loadFinishCallback = null) where T:UIBase
		{
			T uiObj = TryLoadUIFromCache<T>(prefabName);
			if (uiObj !=null)
			{
				switch (uiObj.GetUIType)
				{ 
				    case UIType.NORMAl:
						var go = (uiStack.Count > 0 ? uiStack.Peek () : null) ?? gameObject;
						uiObj.transform.SetParent (go.transform, false);
                        AddChildUI(go.name, uiObj.gameObject);
                        SetCanvasSortOrder(uiObj);
				        break;
				    case UIType.TOP:
						AddTopUI (uiObj.transform);
                        SetCanvasSortOrder(uiObj);
				        break;
				    default: 
				        break;
				}
                if (loadFinishCallback != null)
                {
                    loadFinishCallback(uiObj);
                }
				return;
			}

			LoadingUI(prefabName, (GameObject go) =>
			{
				if (go)
				{
					var obj = CreateUIFromPrefab(go);
					if (obj)
					{
						var uiObj2 = obj.AddComponent<T>();

						switch (uiObj2.GetUIType)
						{ 
						    case UIType.NORMAl:
								var p = (uiStack.Count > 0 ? uiStack.Peek () : null) ?? gameObject;
								obj.transform.SetParent (p.transform, false);
                                SetCanvasSortOrder(uiObj2);
                                AddChildUI(p.name, obj.gameObject);
						        break;
						    case UIType.TOP:
								AddTopUI (uiObj2.transform);
                                SetCanvasSortOrder(uiObj2);
						        break;
						    default: 
						        break;
						}
                        if (loadFinishCallback != null)
                        {
                            loadFinishCallback(uiObj2);
                        }
                    }
            	}
            });
        }

        /// <summary>
        /// A child with the same name under the same parent replaces the earlier entry; the earlier
        /// object stays alive but is no longer tracked.
        /// </summary>
        private void AddChildUI(string rootName, GameObject childUI)
        {
            if(!childUICache.ContainsKey(rootName))
            {
                childUICache[rootName] = new Dictionary<string, GameObject>();
            }
            childUICache[rootName][childUI.name] = childUI;
        }

        /// <summary>
        /// Destroys the tracked child that has uiPrefab's name under rootName and drops its entry.
        /// If no such child is tracked, it destroys the passed object itself.
        /// </summary>
        public void RemoveChildUI(string rootName, GameObject uiPrefab)
        {
            string name = uiPrefab.name;
            GameObject childUI = null;
            if(childUICache.ContainsKey(rootName))
            {
                if(childUICache[rootName].TryGetValue(name, out childUI))
                {
                    childUICache[rootName].Remove(name);
                    GameObject.Destroy(childUI);
                    return;
                }
            }
            GameObject.Destroy(uiPrefab);
        }

        /// <summary>
        /// Destroys every child tracked under rootName and empties the group; the key itself stays.
        /// </summary>
        public void CleanAllChildUI(string rootName)
        {
            if (childUICache.ContainsKey(rootName))
            {
                var pairs = childUICache[rootName].Values;
                foreach (var itemPair in pairs)
                {
                    GameObject.Destroy(itemPair);
                }
                childUICache[rootName].Clear();
            }
            
        }

        /// <summary>
        /// A UI with its own Canvas sits under the manager root, uses the top canvas's camera and
        /// sorts at 10001, one above topCanvas. A UI without a Canvas becomes a child of topCanvas.
        /// </summary>
        private void AddTopUI(Transform ui)
        {
            var canvas = ui.GetComponent<Canvas>();

            if (canvas != null)
            {
                ui.SetParent(this.transform, false);
                canvas.worldCamera = topCanvas.worldCamera;
                canvas.sortingOrder = topCanvas.sortingOrder + 1;
            }
            else
            {
                ui.SetParent(topCanvas.transform, false);
            }
        }

        /// <summary>
        /// Plain instantiation under topCanvas, with no cache, no (Clone) trimming and no stack or
        /// sort bookkeeping.
        /// </summary>
        public GameObject AddTopChild(GameObject prefab)
        {
            var obj = Instantiate(prefab);
            obj.transform.SetParent(topCanvas.transform, false);
            return obj;
        }

        /// <summary>
        /// Names whose bundle load is in progress, so that a second request for the same UI waits
        /// instead of loading it again.
        /// </summary>
        public HashSet<string> loadingSet = new HashSet<string>();

        /// <summary>
        /// Requests the bundle gui/&lt;lower-cased name&gt;. The first caller starts the load, and
        /// later callers for the same name wait in WaitingUILoaded. On success LoadUIAsync extracts
        /// the asset; on failure the bundle is released and onLoaded gets null.
        /// </summary>
        private void LoadingUI(string name, Action<GameObject> onLoaded)
        {
			string url = string.Format("gui/{0}", name.ToLower());

            Action<AssetBundleMeta> callback = (bundle) =>
            {
                // Cleared before the asset is cached, so waiters move on to polling uiPrefabCache.
                loadingSet.Remove(name);

                if (bundle.IsLoaded)
                {
                    CoroutineManager.Add(LoadUIAsync(bundle, name, onLoaded));
                }
                else
                {
                    Debugger.LogError("UI加载失败...{0}", bundle.RelativePath);
                    bundle.Release();
                    onLoaded(null);
                }
            };

            if (loadingSet.Contains(name))
            {
                StartCoroutine(WaitingUILoaded(name, onLoaded));
            }
            else
            {
                loadingSet.Add(name);
                AssetBundleManager.LoadBundle(url, callback);
            }
        }

        /// <summary>
        /// Polls each frame until the shared load has finished and the prefab is cached under name,
        /// then hands over the cached prefab.
        /// </summary>
        IEnumerator WaitingUILoaded(string name, Action<GameObject> loadedCallback)
        {
            while (loadingSet.Contains(name))
            {
                yield return null;
            }

            while (!uiPrefabCache.ContainsKey(name))
            {
                yield return null;
            }

            if (loadedCallback != null)
            {
                loadedCallback(uiPrefabCache[name]);
            }
        }

		/// <summary>
		/// Loads the prefab from the bundle, caches it under its own name and swaps its fonts, then
		/// releases the bundle and reports the prefab. The fonts are changed on the prefab asset,
		/// so every later instance already uses the default font.
		/// </summary>
		IEnumerator LoadUIAsync(AssetBundleMeta bundle, string name, Action<GameObject> loadedCallback)
		{
			GameObject assetRequest = bundle.Bundle.LoadAsset<GameObject> (name);
            var prefab = assetRequest as GameObject;
            uiPrefabCache[prefab.name] = prefab;
			ReplaceFont (prefab);

			bundle.Release ();

            if (loadedCallback != null)
            {
                loadedCallback(prefab);
            }

			yield return null;
		}

		/// <summary>
		/// Searches the top panel and its active descendants for T; returns null on an empty stack.
		/// </summary>
		public T GetTopUI<T>() where T:MonoBehaviour
		{
			if (uiStack.Count > 0 && uiStack.Peek()) {
				return uiStack.Peek ().GetComponentInChildren<T> ();
			}
			return null;
		}

		/// <summary>
		/// Checks only the direct children of the top panel, in sibling order, and returns the
		/// first that carries T; inactive children are found too.
		/// </summary>
		public T GetChildUI<T>() where T:MonoBehaviour
		{
			if (uiStack.Count > 0) {
				var panel = uiStack.Peek ();
				if (panel) {
					Transform trans = panel.transform;
					for (int i = 0; i < trans.childCount; i++) {
						var child = trans.GetChild (i);
						var ui = child.GetComponent<T> ();
						if (ui) {
							return ui;
						}
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Returns the visible panel, or null when the stack is empty or its top object was
		/// destroyed.
		/// </summary>
		public GameObject GetTopUIObj()
		{
			if (uiStack.Count > 0 && uiStack.Peek()) {
				return uiStack.Peek ().gameObject;
			}
            return null;
		}

		/// <summary>
		/// Stacked NORMAL panels. The top one is shown; the ones below it were hidden by a push.
		/// </summary>
		Stack<GameObject> uiStack = new Stack<GameObject>();
			
		/// <summary>
		/// Finger id of the touch the click effect follows, or -1 when there is none.
		/// </summary>
		private int firstFingerId = -1;

		/// <summary>
		/// Runs the click effect every frame. On Android the Escape key, which is the back button,
		/// exits through PlatformManager.
		/// </summary>
		void Update()
		{
			HandleClickEffect ();
            if(Application.platform == RuntimePlatform.Android)
            {
                if(Input.GetKeyDown(KeyCode.Escape))
                {
                    PlatformManager.Current.Exit();
                }
            }
		}

		GameObject _clickEffect;
		/// <summary>
		/// Instantiated from the Resources prefab on first use and then kept; it is moved and its
		/// particles are stopped, but it is never deactivated.
		/// </summary>
		GameObject clickEffect
		{
			get 
			{ 
				if (_clickEffect == null) {
					_clickEffect = Instantiate<GameObject> (Resources.Load<GameObject> (EngineSetting.CLICK_EFFECT));
				}
				return _clickEffect;
			}
		}

		/// <summary>
		/// When false, new touches start no effect, but a touch already being followed still moves
		/// and ends as usual.
		/// </summary>
		public bool EnableClickEffect = true;

		/// <summary>
		/// Follows only the first finger down. On Began it shows the effect at that point and
		/// starts its tx_u_06 particles if they are idle; on Moved it follows the finger; on Ended
		/// or Canceled of that finger it stops the particles and frees the slot. Points are placed
		/// one unit beyond the UI camera's near clip plane.
		/// </summary>
		void HandleClickEffect()
		{
			//点击特效处理
			for (int i = 0; i < Input.touchCount; i++) 
			{   
				Touch touch = Input.GetTouch (i);
				if (touch.phase == TouchPhase.Began && firstFingerId == -1 && EnableClickEffect ) 
				{ 
					firstFingerId = touch.fingerId;
					clickEffect.SetActive (true);

					Vector3 p = this.GetComponent<Camera> ().ScreenToWorldPoint (new Vector3 (touch.position.x, 
						touch.position.y, GetComponent<Camera> ().nearClipPlane + 1.0f)); 
					clickEffect.transform.position = p;
					if (!clickEffect.transform.Find ("tx_u_06").GetComponent<ParticleSystem> ().isPlaying) {
						clickEffect.transform.Find ("tx_u_06").GetComponent<ParticleSystem> ().Play ();
					}
				}
				if (touch.phase == TouchPhase.Moved && firstFingerId == touch.fingerId) { 
					Vector3 p = this.GetComponent<Camera> ().ScreenToWorldPoint (new Vector3 (touch.position.x,
						touch.position.y, GetComponent<Camera> ().nearClipPlane + 1.0f)); 
					clickEffect.transform.position = p;
				}
				if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled) {
					if (firstFingerId == touch.fingerId) {
						firstFingerId = -1;
						clickEffect.transform.Find ("tx_u_06").GetComponent<ParticleSystem> ().Stop ();
					}
				}
			}
		}
        /// <summary>
        /// Reused buffer for ReplaceFont, so that repeated calls do not allocate a new list.
        /// </summary>
        private List<UnityEngine.UI.Text> Texts = new List<UnityEngine.UI.Text>();
        /// <summary>
        /// Sets every Text under instance, inactive ones included, to DefaultFont, and does nothing
        /// if that font failed to load.
        /// </summary>
        void ReplaceFont(GameObject instance)
        {
            var replaceFont = DefaultFont;
            if (replaceFont == null)
            {
                return;
            }
            Texts.Clear();
            instance.GetComponentsInChildren(true, Texts);
            for (var i = 0; i < Texts.Count; i++)
            {
                Texts[i].font = replaceFont;
            }
        }

        Font _msyh;
        /// <summary>
        /// Loaded from Resources on first access. While the font is missing it stays null, and the
        /// load is tried again on the next access.
        /// </summary>
        Font MSYH
        {
            get { 
                if (_msyh == null) {
                    _msyh = Resources.Load<Font> (EngineSetting.DEFAULT_FONT);
                }
                return _msyh; 
            }
        }

        /// <summary>
        /// 默认字体
        /// </summary>
        public Font DefaultFont { get { return MSYH; } }

        /// <summary>
        /// 显示最下层的Mask
        /// </summary>
        /// <param name="isShow"></param>
        public void ShowBackgroundMask(bool isShow)
        {
            // Toggles the full-screen mask under rootCanvas; this depends on the mask made in
            // InitBackgroundMask.
            backgroundMask.SetActive(isShow);
        }

        public bool IsBackgroundMaskActive
        {
            get { return backgroundMask.activeSelf; }
        }


        ImageEffect_BlurBox imageEffect_BlurBox;
        GameObject blur;
        RawImage blurRawImage;

        /// <summary>
        /// Places one shared blur backdrop behind childUI's other children. The blur component and
        /// the blur object are made only once. Each call moves that object to the first sibling of
        /// childUI, stretches it to fill, and keeps it hidden until GetBlurImage reports the image
        /// ready. Calling it for another UI moves the backdrop away from the previous one.
        /// </summary>
        public void SetBlur(Transform childUI)
        {
            if(imageEffect_BlurBox == null)
                imageEffect_BlurBox = gameObject.AddComponent<ImageEffect_BlurBox>();
            
            if(blur == null)
            {
                // A black Image with a full-size RawImage child, which is the RawImage handed to
                // GetBlurImage.
                blur = new GameObject("blur");
                blur.AddComponent<Image>().color = Color.black;
                GameObject go = new GameObject("blurRawImage");
                go.transform.SetParent(blur.transform);
                RectTransform rt = go.GetOrAdd<RectTransform>();
                rt.anchorMin = Vector2.zero;
                rt.anchorMax = Vector2.one;
                rt.offsetMax = Vector2.zero;
                rt.offsetMin = Vector2.zero;
                blurRawImage = go.AddComponent<RawImage>();
            }
            
            blur.SetActive(false);
            blur.transform.SetParent(childUI);
            blur.transform.localScale = Vector3.one;
            blur.transform.localPosition = Vector3.zero;
            blur.transform.SetAsFirstSibling();
            RectTransform rt1 = blur.GetOrAdd<RectTransform>();
            rt1.anchorMin = Vector2.zero;
            rt1.anchorMax = Vector2.one;
            rt1.offsetMax = Vector2.zero;
            rt1.offsetMin = Vector2.zero;

            imageEffect_BlurBox.GetBlurImage(blurRawImage, () => {
                blur.SetActive(true);
            });
        }
    }
}
