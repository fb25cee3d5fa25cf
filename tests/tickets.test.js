const { test, before, after } = require('node:test');
const assert = require('node:assert');
const { startSite, newPage, signIn, ticketIds } = require('./helper');

let site;
before(async () => { site = await startSite(); });
after(() => site.stop());

async function dashboard(user, password) {
  const page = await newPage(site.browser);
  await signIn(page, user, password);
  await page.waitForSelector('#tblAllTickets tbody tr');
  return page;
}

function links(page, list) {
  return page.$$eval(list + ' a', (anchors) => anchors.map((a) => a.textContent));
}

// Runs the action and waits for the table that it builds.
async function rebuild(page, action) {
  await page.evaluate(() => $('#divdata').empty());
  await action();
  await page.waitForSelector('#tblAllTickets tbody tr');
  return ticketIds(page);
}

test('the assigned list opens its first status on load, ordered by id', async () => {
  const page = await dashboard('John', 'john123');
  assert.deepStrictEqual(await links(page, '#divassigned'), ['Open3', 'Pending1', 'Resolved1']);
  assert.deepStrictEqual(await links(page, '#divmyticket'), ['Open2', 'Closed1']);
  assert.deepStrictEqual(await ticketIds(page), ['#10', '#9', '#1']);
  assert.strictEqual(await page.textContent('.ticket_count'), '3 Tickets');
});

test('a My Tickets status shows the requested tickets with the user page size', async () => {
  const page = await dashboard('Mary', 'mary123');
  assert.deepStrictEqual(await rebuild(page, () => page.click('#divmyticket a:has-text("Pending")')), ['#7', '#3']);
  assert.strictEqual(await page.evaluate(() => $('#tblAllTickets').DataTable().page.len()), 25);
});

test('the header box filters only the current table, and Refresh rebuilds the lists', async () => {
  const page = await dashboard('John', 'john123');
  await page.fill('#txtsearch', 'network');
  await page.dispatchEvent('#txtsearch', 'keyup');
  assert.deepStrictEqual(await ticketIds(page), ['#10']);
  await rebuild(page, () => page.click('#divmyticket a:has-text("Closed")'));
  await page.evaluate(() => $('#divassigned, #divmyticket').empty());
  assert.deepStrictEqual(await rebuild(page, () => page.click('.refresh_btn')), ['#10', '#9', '#1']);
  assert.deepStrictEqual(await links(page, '#divmyticket'), ['Open2', 'Closed1']);
  assert.strictEqual(await page.evaluate(() => $._data($('#txtsearch')[0], 'events').keyup.length), 1);
});

test('the advanced search finds by subject or id, and the group tickets for the head only', async () => {
  const john = await dashboard('John', 'john123');
  await john.click('button:has-text("Search")');
  assert.strictEqual(await john.textContent('#spnasearch'), 'Please enter value to search');
  assert.ok(await john.isVisible('#spnasearch'));
  await john.fill('#txtaSearch', 'laptop');
  assert.deepStrictEqual(await rebuild(john, () => john.click('button:has-text("Search")')), ['#4']);
  assert.deepStrictEqual(await links(john, '#divasearch'), ['Pending1']);
  await john.fill('#txtaSearch', '12');
  assert.deepStrictEqual(await rebuild(john, () => john.click('button:has-text("Search")')), ['#12']);

  const mary = await dashboard('Mary', 'mary123');
  await mary.fill('#txtaSearch', 'laptop');
  await Promise.all([mary.waitForResponse(/AdvSearch/), mary.click('button:has-text("Search")')]);
  assert.deepStrictEqual(await links(mary, '#divasearch'), []);
});

test('getdatamyview and getdatagroup bind the tickets of a user and of a group', async () => {
  const page = await dashboard('John', 'john123');
  assert.deepStrictEqual(await rebuild(page, () => page.evaluate(() => getdatamyview('2|^|2|$|Mary', '', 'Requested'))),
    ['#9', '#7', '#6', '#3', '#1']);
  assert.deepStrictEqual(await rebuild(page, () => page.evaluate(() => getdatagroup('2|^|1|$|Billing', 'Billing'))),
    ['#11', '#7', '#5']);
});
