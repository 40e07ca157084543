/*
 * Emits currency particles at a world position through the instance kept by Awake; a call before
 * Awake throws NullReferenceException.
 */
using UnityEngine;

// 货币特效
public class CurrencyEffect : MonoBehaviour
{
    public enum CurrencyType { coin, diamond }

    private static CurrencyEffect Instance;
    public ParticleSystem coinEffect;
    public ParticleSystem diamondEffect;

    private void Awake()
    {
        Instance = this;
    }

    public static void PlayEffect(CurrencyType currencyType, int count, Vector3 position)
    {
        // Coin picks coinEffect, and any other type picks diamondEffect.
        ParticleSystem effect = currencyType == CurrencyType.coin ? Instance.coinEffect : Instance.diamondEffect;
        effect.transform.position = position;
        effect.Emit(count);
    }
}
