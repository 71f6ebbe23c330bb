using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;
using State = GameNavigationController.GameState;

// The engine stand-in's scene and time are global: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty scene holding what the game's scene holds, with the main menu
/// shown, and reads what the game prints.
/// </summary>
public abstract class SceneTest
{
	private readonly StringWriter log = new StringWriter();

	protected readonly GameManager manager;

	protected readonly GameNavigationController navigation;

	protected SceneTest()
	{
		EngineHost.Clear();
		Singleton<GameManager>.applicationIsQuitting = false;
		Console.SetOut(log);
		manager = new GameObject("GameManager") { tag = "GameManager" }.AddComponent<GameManager>();
		SoundManager sound = new GameObject("SoundManager").AddComponent<SoundManager>();
		foreach (FieldInfo clip in typeof(SoundManager).GetFields().Where(f => f.FieldType == typeof(AudioClip)))
		{
			clip.SetValue(sound, new AudioClip { name = clip.Name });
		}
		new GameObject("AdvertisementManager").AddComponent<AdvertisementManager>();
		new GameObject("InAppPurchases").AddComponent<InAppPurchases>();
		Part(null, "Shine", true).AddComponent<EmitShineParticles>();
		Part(null, "Selection", true).AddComponent<EmitSlectionParticle>();
		Part(null, "Celebration", true).AddComponent<EmitCelebrationParticle>();
		navigation = new GameObject("GameNavigationController").AddComponent<GameNavigationController>();
		navigation.panelPrefabs = new GameObject[Enum.GetValues(typeof(State)).Length];
		Prefab<MainMenuPanel>(State.MainMenu);
		Frame();
	}

	protected static void Frame()
	{
		EngineHost.Frame(0.02f);
	}

	protected string Log()
	{
		return log.ToString();
	}

	protected int Logged(string line)
	{
		return Log().Split('\n').Count(l => l.TrimEnd() == line);
	}

	protected T Top<T>()
	{
		return navigation.TopPanel().GetComponent<T>();
	}

	/// <summary>
	/// An object as the scene's widgets are: a texture with a collider, tweens (two rotations, as the
	/// heads have), the other widgets and tool parts the scripts reach for, and a child "0" (a grid
	/// slot's lock overlay, a progress bar's bar).
	/// </summary>
	protected static GameObject Part(Transform parent, string name, bool active = false, bool child = true)
	{
		GameObject go = new GameObject(name);
		go.transform.SetParent(parent, false);
		go.SetActive(active);
		go.AddComponent<UITexture>();
		go.AddComponent<BoxCollider>();
		go.AddComponent<TweenPosition>();
		go.AddComponent<TweenRotation>();
		go.AddComponent<TweenRotation>();
		go.AddComponent<TweenScale>();
		go.AddComponent<UIProgressBar>();
		go.AddComponent<UIButton>();
		go.AddComponent<UILabel>();
		go.AddComponent<UIDragObject>();
		go.AddComponent<ToolController>();
		go.AddComponent<ParticleEmitter>();
		go.AddComponent<AudioSource>();
		if (child)
		{
			Part(go.transform, "0", true, false);
		}
		return go;
	}

	/// <summary>
	/// Sets each unset public field as the Inspector would: a part named after the field under the
	/// component's object (twelve for an array or list), or a texture named after the field.
	/// </summary>
	protected static T Fill<T>(T component) where T : Component
	{
		foreach (FieldInfo field in component.GetType().GetFields())
		{
			Type type = field.FieldType.IsArray ? field.FieldType.GetElementType() : field.FieldType.IsGenericType ? field.FieldType.GetGenericArguments()[0] : field.FieldType;
			object value = field.GetValue(component);
			if ((value != null && (!(value is IList) || ((IList)value).Count > 0)) || !typeof(UnityEngine.Object).IsAssignableFrom(type))
			{
				continue;
			}
			if (!field.FieldType.IsArray && !field.FieldType.IsGenericType)
			{
				field.SetValue(component, Item(component, type, field.Name));
				continue;
			}
			IList list = field.FieldType.IsArray ? Array.CreateInstance(type, 12) : (IList)Activator.CreateInstance(field.FieldType);
			for (int i = 0; i < 12; i++)
			{
				if (list is Array)
				{
					list[i] = Item(component, type, field.Name + i);
				}
				else
				{
					list.Add(Item(component, type, field.Name + i));
				}
			}
			field.SetValue(component, list);
		}
		return component;
	}

	private static object Item(Component owner, Type type, string name)
	{
		if (type == typeof(Texture))
		{
			return new Texture { name = name };
		}
		GameObject part = Part(owner.transform, name);
		return type == typeof(GameObject) ? part : (object)part.GetComponents<Component>().First(type.IsInstanceOfType);
	}

	/// <summary>
	/// A panel's prefab set on the navigation controller for its state, as the Inspector holds it.
	/// </summary>
	protected T Prefab<T>(State state) where T : Component
	{
		GameObject root = EngineHost.Prefab(state.ToString());
		navigation.panelPrefabs[(int)state] = root;
		return Fill(root.AddComponent<T>());
	}

	/// <summary>
	/// A tool under the given object, its parts filled.
	/// </summary>
	protected static T Tool<T>(Transform parent) where T : Component
	{
		return Fill(Part(parent, typeof(T).Name, true).AddComponent<T>());
	}

	/// <summary>
	/// Shows the state's panel for the pet, with a tool under it as the scene holds it.
	/// </summary>
	protected T ShowWithTool<P, T>(State state, int pet) where P : Component where T : Component
	{
		Tool<T>(Part(Prefab<P>(state).transform, "holder", true).transform);
		manager.CharacterNumber = pet;
		navigation.PushPanel(state);
		Frame();
		return UnityEngine.Object.FindObjectOfType<T>();
	}

	/// <summary>
	/// A tagged object a tool touches, in the scene.
	/// </summary>
	protected static GameObject Target(string tag, float alpha)
	{
		GameObject target = Part(null, tag, true);
		target.tag = tag;
		target.GetComponent<UITexture>().alpha = alpha;
		return target;
	}

	/// <summary>
	/// OnTriggerStay each physics step, as Unity delivers it while the tool and the target overlap
	/// and both their colliders are on.
	/// </summary>
	protected static void Rub(Component tool, GameObject target, int steps)
	{
		for (int i = 0; i < steps && tool.gameObject.activeInHierarchy && tool.GetComponent<BoxCollider>().enabled && target.activeInHierarchy && target.GetComponent<BoxCollider>().enabled; i++)
		{
			Frame();
			tool.SendMessage("OnTriggerStay", target.GetComponent<BoxCollider>());
		}
	}
}
