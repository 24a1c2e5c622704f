/*
 * Reads the scene for the tests' asserts: a vector comparison with a small tolerance, the active
 * objects that carry a tag, and each heart's points and fill from PlayerHealthController.instance.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// What the tests read off the scene.
/// </summary>
static class Expect
{
    public static void Near(Vector2 expected, Vector2 actual)
    {
        // Passes when the two vectors lie within 0.001 of each other.
        Assert.True((expected - actual).magnitude < 1e-3f, $"expected {expected}, got {actual}");
    }

    /// <summary>
    /// Inactive objects, such as the tests' prefabs, are left out.
    /// </summary>
    public static GameObject[] Tagged(string tag) => GameObject.scene.Where(o => o.CompareTag(tag) && o.activeInHierarchy).ToArray();

    public static int[] Points() => PlayerHealthController.instance.hearts.Select(h => h.currentHealthPoint).ToArray();

    public static float[] Fills() => PlayerHealthController.instance.hearts.Select(h => h.heartImage.fillAmount).ToArray();
}
