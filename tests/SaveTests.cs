/*
 * Checks that DataManager persists its public fields: all but playOneTime get distinct values,
 * Save runs, and a freshly added DataManager must read the same values back.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class SaveTests : Play
{
    [Fact]
    public void SaveAndLoad_EverySavedFieldComesBack()
    {
        DataManager first = new GameObject("DataManager").AddComponent<DataManager>();
        FieldInfo[] saved = typeof(DataManager).GetFields().Where(f => f.Name != "playOneTime").ToArray();
        int n = 1;
        foreach (FieldInfo f in saved)
        {
            // n rises before each assignment, so the first field gets 2, 2.5f or "Red2".
            n++;
            f.SetValue(first, f.FieldType == typeof(bool) ? true : f.FieldType == typeof(string) ? "Red" + n : f.FieldType == typeof(float) ? n + 0.5f : (object)n);
        }
        first.Save();

        DataManager second = new GameObject("DataManager").AddComponent<DataManager>();

        foreach (FieldInfo f in saved) Assert.True(Equals(f.GetValue(first), f.GetValue(second)), f.Name);
    }
}
