/*
 * Enables the plugin and fires mod init, then updates a snail sharing a room with one pearl and
 * prints both results.
 */
#:project src
new RealisticSnurtles.RealisticSnurtles().OnEnable();
new RainWorld().OnModsInit();
var room = new Room();
var snail = new Snail { room = room };
var pearl = new DataPearl();
room.physicalObjects[0].AddRange(new PhysicalObject[] { snail, pearl });
snail.Update(false);
Console.WriteLine($"Pearl destroyed: {pearl.destroyed}, snail dead: {snail.dead}");
