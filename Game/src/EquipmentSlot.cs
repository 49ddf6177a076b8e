/// <summary>
/// The equipment slots, the keys of profile.equippedEquipment; numbered as Equipment.EquipmentType.
/// </summary>
public enum EquipmentSlot
{
	Neck = 0,
	Head = 1,
	Face = 2,
	Puck = 3
}
