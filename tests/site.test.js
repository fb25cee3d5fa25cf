const { test, before, after } = require('node:test');
const assert = require('node:assert');
const { base, startSite, newPage, signIn } = require('./helper');

let site;
before(async () => { site = await startSite(); });
after(() => site.stop());

test('signing in reaches the dashboard with the user name and page size', async () => {
  const page = await newPage(site.browser);
  await signIn(page, 'Mary', 'mary123');
  assert.strictEqual(page.url(), base + '/TicketsClient/Dashboard');
  assert.strictEqual((await page.textContent('.dropdown-menu div[style]')).trim(), 'mary');
  assert.match(await page.content(), /"pageLength": 25,/);
});

test('a wrong password is refused', async () => {
  const page = await newPage(site.browser);
  await signIn(page, 'Mary', 'wrong');
  assert.strictEqual(await page.textContent('#message'), 'Invalid user name or password');
  await page.goto(base + '/TicketsClient/Dashboard');
  assert.strictEqual(page.url(), base + '/');
});

test('Logout sends a later visit of the dashboard to the sign-in page', async () => {
  const page = await newPage(site.browser);
  await signIn(page, 'John', 'john123');
  await page.click('#navbarDropdownMenuLink');
  await Promise.all([page.waitForNavigation(), page.click('text=Logout')]);
  await page.goto(base + '/TicketsClient/Dashboard');
  assert.strictEqual(page.url(), base + '/');
  assert.ok(await page.isVisible('[name=UserName]'));
});
