/*
 * Pairs a card package type with a count, built from either the server or the client protocol
 * record of the same shape.
 */
using UnityEngine;
using s2c = SprotoType.s2c;
using c2s = SprotoType.c2s;

public struct CardPackageInfo
{
    public int PackageType;
    public int Num;

    public CardPackageInfo(s2c.card_package_num_info baseInfo)
    {
        PackageType = (int)baseInfo.package_type;
        Num = (int)baseInfo.num;
    }
    
    public CardPackageInfo(c2s.card_package_num_info info)
    {
        PackageType = (int)info.package_type;
        Num = (int)info.num;
    }
}
