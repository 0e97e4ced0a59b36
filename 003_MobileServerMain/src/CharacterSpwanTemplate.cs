using System.Collections;
using UnityEngine;

/// <summary>
/// Where a hero's model is shown in a window: it loads the hero's shape under itself.
/// </summary>
public class CharacterSpwanTemplate : MMBehavior
{
    public GameObject SpawnedHero { get; private set; }

    public IEnumerator CreateHero(int heroTemplateId, CharacterInfoHeader header, int heroLevel)
    {
        if (SpawnedHero != null)
        {
            Destroy(SpawnedHero);
        }
        yield return null;
        DataSheet.HeroData heroData = SingletonFactory<DataSheet>.Ins().GetHeroData(heroTemplateId);
        if (heroData == null)
        {
            yield break;
        }
        SpawnedHero = transform.AddChild(heroData.HeroShapeName);
    }
}
