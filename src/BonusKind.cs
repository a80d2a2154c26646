/// <summary>
/// Identifies individual bonuses, including fixed event entries and four test-event entries.
/// </summary>
public enum BonusKind {
	VipBonusRubies,
	ChainedBonus,
	RegistrationBonus,
	Event10,
	Event20,
	Event40,
	TestEvent1,
	TestEvent2,
	TestEvent3,
	TestEvent4,
}
