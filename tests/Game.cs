using System.Reflection;
using UnityEngine;
using Xunit;

// The scripts share their state through statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts a level through example/'s own scene code, as a fresh run of the program would.</summary>
static class Game
{
    /// <summary>The scripts' statics persist, as in the engine: each test starts them from zero.</summary>
    public static void Start(int level, float gap = 5, int seed = 0)
    {
        foreach (var type in typeof(controlador).Assembly.GetTypes())
            foreach (var field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                if (!field.IsLiteral && !field.IsInitOnly)
                    field.SetValue(null, field.FieldType.IsValueType ? System.Activator.CreateInstance(field.FieldType) : null);
        Application.quit = false;
        Application.isLoadingLevel = false;
        Input.touches = new Touch[0];
        UnityEngine.Random.InitState(seed);
        Stage.gap = gap;
        Stage.time = 0;
        Stage.Load(level);
    }

    /// <summary>The first seed whose leading rolls fall in the given ranges, in order.</summary>
    public static int Seed(params (double low, double high)[] rolls)
    {
        for (int seed = 0; ; seed++)
        {
            var generator = new System.Random(seed);
            bool fits = true;
            foreach (var (low, high) in rolls)
            {
                var roll = generator.NextDouble();
                fits &= roll > low && roll < high;
            }
            if (fits) return seed;
        }
    }

    public static MonoBehaviour Script(Animator fighter) => fighter.GetComponent<MonoBehaviour>();

    public static float X(Animator fighter) => fighter.transform.position.x;

    public static void SetHealth(Animator fighter, int health) =>
        Script(fighter).GetType().GetField("vida", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Script(fighter), health);

    public static bool Raised(Animator fighter, string flag) => fighter.raised.Contains(flag);
}
