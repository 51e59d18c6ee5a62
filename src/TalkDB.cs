/*
 * Holds the speech lines each dragon can say, keyed by dragon ID, together with a bubble height
 * for every line. The constructor fills a private dictionary once with entries for dragon IDs 1
 * through 36, passing each key again as the TalkData's own dragonID. GetTalkData hands back the
 * entry for one dragon. A caller then asks that TalkData for a random index and reads the line and
 * its height at that same index, so the two arrays in each entry must keep the same length and
 * order.
 */
using UnityEngine;
using System.Collections.Generic;

public class TalkDB {

	/// <summary>
	/// Keyed by dragon ID and written only in the constructor, so its keys are exactly 1 to 36
	/// after construction.
	/// </summary>
	private Dictionary<int, TalkData> DATABASE = new Dictionary<int, TalkData>();

	/// <summary>
	/// Each Add call names a dragon ID twice, once as the key and once as TalkData.dragonID, and
	/// both must change together if entries are renumbered. The second array gives one height per
	/// line of the first, position for position. In every entry here the two lengths match, from
	/// eight lines for dragon 1 down to one line each for dragons 25 to 36. Adding a duplicate key
	/// makes Dictionary.Add throw.
	/// </summary>
	public TalkDB() {
		// Dragon 1 has the most lines, eight. Two of them embed Unity rich-text color tags inside
		// the string, so an edit must keep each opening tag paired with its closing tag.
		DATABASE.Add (1, new TalkData (1, 
			new string[] {
				"I'm going to grow up big and strong some day! Just wait and see~",
				"ROAR~ I may be small and have tiny wings, but I have courage!",
				"Some monsters drop <color=#E73D89FF>RED GEMS!</color> Make sure to tap on them if you see them!",
				"I am <color=red>NOT SHORT!</color> I just haven't all grown up yet!",
				"Do you think if I keep drinking milk, I will grow up taller?",
				"Our forest needs MANA to survive... So we guard these crystals from monsters!",
				"Quests with Uncommon, Midboss or Boss level monsters drop rarer treasures!",
				"Quests with higher level monsters will drop more dragon eggs!"
			},
			new int[] {
				88,
				88,
				88,
				88,
				88,
				88,
				88,
				88
			}));
		// Heights vary per line here: the fifth line takes 110 while the first four take 88.
		// Inserting a line means inserting its height at the same position.
		DATABASE.Add (2, new TalkData (2, new string[] {
				"I'm CHUBBY, but I'm a very HEALTHY chubby! Under all this pink, I'm all muscles, yo!",
				"I like to jog a lot in the early mornings and and in the late afternoon...",
				"Eat healthy and exercise regularly is my secret to a good life!",
				"The FAIRIES are our friends. When dragons get sick, they use their magic to heal us.",
				"In quests, take note of the monster's element type so you know what kind of Dragon Eggs it drops."
			}, new int[] {
				88,
				88,
				88,
				88,
				110
			}));
		// Four lines, with the one larger height on the third. Reordering the lines without
		// reordering the heights would attach each height to a different line.
		DATABASE.Add (3, new TalkData (3, new string[] {
				"I'm never afraid, because I'm never alone! RAWWR!!!",
				"There's a reason why COOPERATION has two O's - because you can't do it alone.",
				"Sometimes, I wish I can have some time alone by myself... I don't like being treated as just part of a double set!",
				"Two heads are better than one! But only if you cooperate with each other~"
			}, new int[] {
				88,
				88,
				110,
				88
			}));
		DATABASE.Add (4, new TalkData (4, new string[] {
				"As you can tell, I have very well-defined leg muscles, because I jump a lot... A LOT!",
				"I don't have wings, like the others, but that doesn't make me any less of a dragon!",
				"Aside from running and jumping, I'm also a very good swimmer!"
			}, new int[] {
				88,
				88,
				88
			}));
		// As with dragon 3, only the third of four lines uses height 110.
		DATABASE.Add (5, new TalkData (5, new string[] {
				"Regardless if it's rainy or sunny, a big SMILE can brighten up your day!",
				"I love you~ You love me~ We're one big, happy Dragon Family!",
				"It's not always easy to always look at the brighter side of things, but it beats moping around!",
				"Not all Air Dragons need to be able to fly... Some can control the wind with our tails!"
			}, new int[] {
				88,
				88,
				110,
				88
			}));
		DATABASE.Add (6, new TalkData (6, new string[] {
				"Aside from flying, my wings are also very well suited for swimming underwater~",
				"You know, Adventurer, you are a very brave soul to be able to summon so many dragons!",
				"Dragons are magical by nature, and so we require MANA to survive...",
				"Dragons use MANA to control the elements, and use it to protect the mana crystals."
			}, new int[] {
				88,
				110,
				88,
				88
			}));
		DATABASE.Add (7, new TalkData (7, new string[] {
				"Coatls sleep hanging upside down, usually hanging a tree branch or a cave ceiling.",
				"All dragons are attracted to glittering gold, like the necklace that I'm wearing!",
				"Dragons often like to horde GOLD, but only because we want to save money for our kids' graduations!"
			}, new int[] {
				88,
				88,
				110
			}));
		// The first and third lines use 110 and the middle line uses 88, so heights are not
		// grouped by entry.
		DATABASE.Add (8, new TalkData (8, new string[] {
				"My entire body is coated with STEEL! I can even withstand a CANNONBALL without a flinch!",
				"Earth Dragons are known for their vitality, and tend to have the longest lifespans~",
				"I can only fly short distances because my body is so heavy... Which isn't really a problem because I can walk for days non-stop!"
			}, new int[] {
				110,
				88,
				110
			}));
		DATABASE.Add (9, new TalkData (9, new string[] {
				"Sometimes, my scales glisten brighter than the sun, which is where I got my name!",
				"Working hard is good, but you should also know how to enjoy your life!",
				"On a sunny day, you can often find me napping on a rock, all furled up, enjoying the warm sun rays - like a cat!"
			}, new int[] {
				88,
				88,
				110
			}));
		DATABASE.Add (10, new TalkData (10, new string[] {
				"I like to cook dinner with my own breath of fire!",
				"Sometimes, I like to take baths inside a volcano! The hot lava really hits the spot!",
				"Fire is a powerful force. Handle it carelessly, and it becomes dangerous. Handle it properly, and it becomes a source of energy."
			}, new int[] {
				88,
				88,
				110
			}));
		DATABASE.Add (11, new TalkData (11, new string[] {
				"You only live once. Make sure you make the most of it...",
				"What makes you different is what makes you unique~ Learn to take advantage of it!",
				"I may be an artificial dragon, but I'm still a REAL dragon! And I'm proud of that!"
			}, new int[] {
				88,
				88,
				88
			}));
		DATABASE.Add (12, new TalkData (12, new string[] {
				"Look deep into nature, and then you will understand everything better...",
				"Nature doesn't hurry, yet everything is accomplished...",
				"Words, like nature, half reveal and half conceal the soul within.",
				"People can change their climate, but they can't change their nature."
			}, new int[] {
				88,
				88,
				88,
				88
			}));
		DATABASE.Add (13, new TalkData (13, new string[] {
				"I like diamonds, like I like my friends. Not because they're pretty, but because they last a lifetime~",
				"Make new friends, but keep the old. One is silver, but the other is gold!",
				"With a little bit more effort, my drill can even pulverize diamonds!"
			}, new int[] {
				110,
				88,
				88
			}));
		DATABASE.Add (14, new TalkData (14, new string[] {
				"My face may look scary, but that doesn't mean we can't be friends!",
				"I don't have any arms, so I use my horns to hang stuff in order to carry things.",
				"The Everblue Highlands are home to many Gem Dragons."
			}, new int[] {
				88,
				88,
				88
			}));
		DATABASE.Add (15, new TalkData (15, new string[] {
				"GRRRR!!! I hate monsters! Especially, those pesky hornets!",
				"Hmpf! The grass is always greener on the other side... ALWAYS.",
				"I'm always negative because I like to be prepared for the unexpected. I hate getting surprises."
			}, new int[] {
				88,
				88,
				110
			}));
		// Gameplay hints sit in the same talks array as the other lines, as they do for dragons 1
		// and 2, and are picked the same way.
		DATABASE.Add (16, new TalkData (16, new string[] {
				"You are what you eat! And I sure do eat a lot of rocks~",
				"Some arcane upgrades teach you how to combat different monster types more effectively.",
				"Boss monsters are guaranteed to drop rare treasures!"
			}, new int[] {
				88,
				110,
				88
			}));
		// From here through dragon 24, each entry has exactly two lines.
		DATABASE.Add (17, new TalkData (17, new string[] {
				"If you pray for rain, you gotta deal with the mud too! It's all part of the package.",
				"Don't be afraid to get dirty... The most memorable days usually end with the dirties clothes!"
			}, new int[] {
				88, 110
			}));
		DATABASE.Add (18, new TalkData (18, new string[] {
				"A diamond is a chunk of coal... that did really well under pressure!",
				"Don't ever give up! Without a whole lot of pressure, a diamond is just a piece of coal."
			}, new int[] {
				88,
				88
			}));
		DATABASE.Add (19, new TalkData (19, new string[] {
				"Even sugar can be poison, if taken in too much excess.",
				"Trusting is hard... Knowing WHO to trust is even harder!"
			}, new int[] {
				88,
				88
			}));
		DATABASE.Add (20, new TalkData (20, new string[] {
				"Life is like candy... Sometimes it's sweet, and sometimes it's sour~",
				"The only thing better than a friend... is a friend with a bag of gummy bears!"
			}, new int[] {
				88,
				88
			}));
		DATABASE.Add (21, new TalkData (21, new string[] {
				"To plant a garden is to believe there is always a tomorrow~",
				"Plants have a lot to say, if you take time to listen to them."
			}, new int[] {
				88,
				88
			}));
		DATABASE.Add (22, new TalkData (22, new string[] {
				"If you play with fire, eventually you're gonna get burned.",
				"If you fight fire with fire, you usually end up with ashes."
			}, new int[] {
				88,
				88
			}));
		DATABASE.Add (23, new TalkData (23, new string[] {
				"My music will tell you more things about me than I ever will.",
				"Behind every favorite song, there is an untold story."
			}, new int[] {
				88,
				88
			}));
		DATABASE.Add (24, new TalkData (24, new string[] {
				"Nothing is softer or more flexible than water, yet nothing can resist it.",
				"Man cannot traverse the oceans unless he has the courage to lose sight of the shore."
			}, new int[] {
				88,
				88
			}));
		// Dragons 25 to 36 each have one line and one height, so GetTalkIndex asks for an index
		// between 0 and 0.
		DATABASE.Add (25, new TalkData (25, new string[] {
				"Shoot for the moon, so that if you miss, you'll still land on the stars."
			}, new int[] {
				88
			}));
		DATABASE.Add (26, new TalkData (26, new string[] {
				"Did you know moss is one of the first plants on earth, like algae and lichen?"
			}, new int[] {
				88
			}));
		DATABASE.Add (27, new TalkData (27, new string[] {
				"Sunsets are proof that no matter what happens, any day can end beautifully."
			}, new int[] {
				88
			}));
		DATABASE.Add (28, new TalkData (28, new string[] {
				"There are nights when the wolves are silent, and only the moon howls..."
			}, new int[] {
				88
			}));
		DATABASE.Add (29, new TalkData (29, new string[] {
				"I'd rather wear flowers in my hair, than diamonds around my neck."
			}, new int[] {
				88
			}));
		// The only single-line entry whose height is 110 rather than 88.
		DATABASE.Add (30, new TalkData (30, new string[] {
				"The darker the night, the brighter the stars. Will you fade in the dark, or shine like a star?"
			}, new int[] {
				110
			}));
		DATABASE.Add (31, new TalkData (31, new string[] {
				"May your choices reflect your hopes, and not your fears."
			}, new int[] {
				88
			}));
		DATABASE.Add (32, new TalkData (32, new string[] {
				"Grape on the vine? Why not be crushed to make wine?"
			}, new int[] {
				88
			}));
		DATABASE.Add (33, new TalkData (33, new string[] {
				"A feather in hand is better than a bird in the air."
			}, new int[] {
				88
			}));
		DATABASE.Add (34, new TalkData (34, new string[] {
				"You can spread jelly on the peanut butter, but not peanut butter on the jelly!"
			}, new int[] {
				88
			}));
		DATABASE.Add (35, new TalkData (35, new string[] {
				"The leopard does not change its spots, nor the zebra change its stripes."
			}, new int[] {
				88
			}));
		// Last entry; dragon IDs above 36 have no talk data.
		DATABASE.Add (36, new TalkData (36, new string[] {
				"A samurai must always remain calm, even in the face of danger."
			}, new int[] {
				88
			}));
				
	}

	/// <summary>
	/// Uses the indexer with no ContainsKey check, so an ID outside 1–36, such as 0 or 37, throws
	/// KeyNotFoundException. StuffDB.GetStuffData returns null in the same situation.
	/// </summary>
	public TalkData GetTalkData(int dragonID) {
		return DATABASE [dragonID];
	}

}
